/*
 * Decodes the text payload of a log message: once the inherited decoding succeeds,
 * DecodeLogMessage keeps every character from offset 14 onward as a hex string. The CSV and
 * readable builders each convert that string to characters, two hex digits per character, and
 * append the result to the inherited output. Decoding must run before building, or the builders
 * append an empty text field.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviLio
{
    class TextLogMessageRev10 : LogMessageRev10
    {
        protected enum TextMessageFieldOffsets : byte
         {
             TEXT_MESSAGE_ASCII_DATA_OS = 0x0E
         };

         /// <summary>
         /// Hex-digit payload text, set empty by the defaults and again at the start of each
         /// successful base decode.
         /// </summary>
         protected string m_sAsciiHexData;

         public TextLogMessageRev10()
         {
             // Starts the payload empty, so building before any decode gives an empty text field
             // instead of falling into the exception path.
             SetDefaults();
         }

         public override String BuildCSVMsg()
         {
             String s_LogMessage = null;
             UInt16 i;
             char c_AsciiHex;
             String s_AsciiData = null;

             i = 0;

             s_LogMessage = String.Empty;
             s_AsciiData = String.Empty;
             s_LogMessage = base.BuildCSVMsg();
             try
             {
                 // An odd digit count can't form whole byte pairs, so an error note replaces the
                 // text; an empty string passes and gives an empty field.
                 if (m_sAsciiHexData.Length % 2 == 0)
                 {
                     for (i = 0; i <= (m_sAsciiHexData.Length - 2); i += 2)
                     {
                         // Each pair is read as a base-16 byte and taken as one character, e.g.
                         // "4869" gives 0x48 'H' then 0x69 'i', so "Hi"; a non-hex pair throws
                         // into the catch.
                         c_AsciiHex = Convert.ToChar(Convert.ToByte(m_sAsciiHexData.Substring(i, 2), 16));
                         s_AsciiData += c_AsciiHex;
                     }
                 }
                 else
                 {
                     s_AsciiData = String.Format("Log Error - Text data decode,");
                 }
                 // The text is appended only after the whole loop, so a bad pair leaves no partial
                 // text, only the catch's error note.
                 s_LogMessage += s_AsciiData;
                 // The comma ends this CSV field; the error strings carry their own comma instead.
                 s_LogMessage += ",";
             }
             catch (Exception myexception)
             {
                 /* output myexception.*/
                 s_LogMessage += String.Format("Log Error = Text data decode,");
                 FrmMessageWindow.WriteLine(String.Format("Exception - {0}", myexception.Message), String.Format("TextLogMessageRev10::BuildCSVMsg()"), FrmMessageWindow.messageType.EXCEPTION);
             } /* end try-catch */      

             return s_LogMessage;
         }

         public override String BuildReadableMsg()
         {
             String s_LogMessage = null;
             UInt16 i;
             char c_AsciiHex;
             String s_AsciiData = null;

             i = 0;

             s_LogMessage = String.Empty;
             s_AsciiData = String.Empty;
             s_LogMessage = base.BuildReadableMsg();
             try
             {
                 s_LogMessage += String.Format("- Text Data: ");
                 // Same pair decoding and odd-length rule as the CSV builder, without field
                 // commas.
                 if (m_sAsciiHexData.Length % 2 == 0)
                 {
                     for (i = 0; i <= (m_sAsciiHexData.Length - 2); i += 2)
                     {
                         c_AsciiHex = Convert.ToChar(Convert.ToByte(m_sAsciiHexData.Substring(i, 2), 16));
                         s_AsciiData += c_AsciiHex;
                     }
                 }
                 else
                 {
                     s_AsciiData = String.Format("Log Error - Text data decode");
                 }
                 s_LogMessage += s_AsciiData;
             }
             catch (Exception myexception)
             {
                 /* output myexception.*/
                 s_LogMessage += String.Format("Log Error = Text data decode");
                 FrmMessageWindow.WriteLine(String.Format("Exception - {0}", myexception.Message), String.Format("TextLogMessageRev10::BuildReadableMsg()"), FrmMessageWindow.messageType.EXCEPTION);
             } /* end try-catch */

             return s_LogMessage;
         }

        [return: MarshalAs(UnmanagedType.U1)]
         public override bool DecodeLogMessage(String l_LogMessage)
         {
             bool b_Process = true;

             bool b_Return = false;
             try
             {
                 // The payload is read only when the inherited fields decode; otherwise the
                 // previous hex text stays and false is returned.
                 if(base.DecodeLogMessage(l_LogMessage) == b_Process)
                 {
                    /* Decode remainder of log*/
                    m_sAsciiHexData = String.Empty;
                    // A message shorter than 14 characters makes Substring throw, leaving the
                    // payload empty and returning false.
                    m_sAsciiHexData = l_LogMessage.Substring((int) TextMessageFieldOffsets.TEXT_MESSAGE_ASCII_DATA_OS);
                    b_Return = true;
                 }                
             }
             catch (Exception myexception)
             {
                 /* output myexception.*/
                 FrmMessageWindow.WriteLine(String.Format("Exception - {0}", myexception.Message), String.Format("TextLogMessageRev10::DecodeLogMessage()"), FrmMessageWindow.messageType.EXCEPTION);
                 b_Return = false;
             } /* end try-catch */

             return b_Return;
         }

         public override void ResetLogMessage()
         {
             // The inherited defaults are restored first, then this class's payload is cleared.
             base.SetDefaults();
             SetDefaults();
         }

         protected void SetDefaults()
         {
             m_sAsciiHexData = String.Empty;
         }
    }
}
