/*
 * Holds a fixed-length byte array and converts it to and from character, decimal and hexadecimal
 * text. Index 0 is the least significant byte, so each string form writes the highest index first.
 * Each parse method clears the scratch array m_TmpByteArr, builds its result there, and copies it
 * into m_ByteArr only when the whole input was accepted, so a rejected string leaves the value
 * unchanged. Exceptions inside the conversions are caught, passed to FrmMessageWindow.WriteLine,
 * and turned into an empty string or a false result. Dispose drops both arrays, after which Size
 * reports zero.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
namespace RenviLio
{
/// <summary>
/// Subclasses choose the length through the constructors and can reach both arrays directly.
/// Equality and hashing go by byte content only, not by the concrete subclass.
/// </summary>
public abstract class ByteContainer : IDisposable
   {
      //Static members
      private static char m_cDefaultDelim = '-';
      private static int m_iHexCharsPerByte = 2;

      //Member Variables
      protected byte[] m_ByteArr;
      /// <summary>
      /// Scratch buffer the same length as m_ByteArr. Parse methods build their result here so that
      /// a failed parse never touches m_ByteArr.
      /// </summary>
      protected byte[] m_TmpByteArr;
      /// <summary>
      /// Set by ReleaseManaged so that a second Dispose returns early.
      /// </summary>
      private bool m_bIsDisposed;

      //CTor/DTor
      public ByteContainer( ByteContainer l_Copy)
      {
         // Copy constructor: the value array is copied element by element, so later writes to
         // either container don't affect the other. The scratch array is only sized, since every
         // parse clears it before use. If the source has no array, for example after it was
         // disposed, both arrays here stay null.
         int l_iCount = 0;
         m_bIsDisposed = false;
         if (l_Copy.m_ByteArr != null)
         {
            if (m_ByteArr != null)
            {
               m_ByteArr = null;
            }
            m_ByteArr = new byte[l_Copy.m_ByteArr.Length];
            m_TmpByteArr = new byte[l_Copy.m_ByteArr.Length];
            for (l_iCount = 0; l_iCount < l_Copy.m_ByteArr.Length; l_iCount++)
            {
               m_ByteArr[l_iCount] = l_Copy.m_ByteArr[l_iCount];
            }
         }
      }
      /// <summary>
      /// The byte parameter limits the length to 0..255. A zero length gives empty arrays: the hex
      /// and per-byte decimal strings come out empty, and GetDecString() returns "0".
      /// </summary>
      public ByteContainer(byte l_iNumBytes)
      {
         m_bIsDisposed = false;
         m_ByteArr = new byte[l_iNumBytes];
         m_TmpByteArr = new byte[l_iNumBytes];
      }
      
      //General Member functions
      public byte this[ int l_iIndex] 
      { 
         // An out-of-range index returns 0 instead of throwing.
         get 
         { 
            byte l_bReturnByte = 0;
            if (l_iIndex >= 0 && l_iIndex < m_ByteArr.Length)
            {
               l_bReturnByte = m_ByteArr[l_iIndex];
            }
            else
            {
               l_bReturnByte = 0;
            }
            return l_bReturnByte;
         }

         // Writes to an out-of-range index are ignored without any signal.
         set
         {
            if (l_iIndex >= 0 && l_iIndex < m_ByteArr.Length)
            {
               m_ByteArr[l_iIndex] = value;
            }
         }
            
      }

      public int Size 
      { 
         get 
         {
            int l_iRetVal = 0;
            // The array is null only after Dispose or after copying a source with no array, and in
            // that case Size is 0.
            if ( m_ByteArr == null)
            {
               l_iRetVal = 0;
            }
            else
            {
               l_iRetVal = m_ByteArr.Length;
            }
            return l_iRetVal;
         } 
      }
      
      
      
      /// <summary>
      /// Sets every byte to zero and keeps the length; the scratch array is not touched.
      /// </summary>
      public void Clear()
      {
         System.Array.Clear( m_ByteArr, 0, m_ByteArr.Length );
      }

      /// <summary>
      /// The loop index reaches the length only when no pair differed. Two nulls, one null or
      /// different lengths give false, while two empty arrays give true. The U1 attribute marshals
      /// the result as a one-byte bool for unmanaged callers.
      /// </summary>
      [return: MarshalAs( UnmanagedType.U1 )]
      public static bool CompareBytes( byte[] l_ArrayOne, byte[] l_ArrayTwo)
      {
         int l_iIndex = 0;
         bool l_bRetVal = false;
         if (l_ArrayOne != null && l_ArrayTwo != null && l_ArrayOne.Length == l_ArrayTwo.Length)
         {
            for ( l_iIndex = 0; l_iIndex < l_ArrayOne.Length; l_iIndex++)
            {
               if (l_ArrayOne[ l_iIndex ] != l_ArrayTwo[ l_iIndex ])
               {
                  break;
               }
            }
            if (l_iIndex >= l_ArrayOne.Length)
            {
               l_bRetVal = true;
            }
         }
         
         return( l_bRetVal );
      }

      /// <summary>
      /// Returns true only when every character is 0-9, a-f or A-F. An empty string returns true,
      /// so callers must check the length themselves. A null string throws on the Length access.
      /// </summary>
      [return: MarshalAs( UnmanagedType.U1 )]
      public static bool CheckHex( string l_HexStr)
      {
         char l_cTempChar;
         int l_iIndex;
         bool l_bReturnVal = true;

         string l_HexStr_Copy = null;

         l_HexStr_Copy = l_HexStr;

         for ( l_iIndex = 0; l_iIndex < l_HexStr_Copy.Length ; l_iIndex++)
         {
            l_cTempChar = l_HexStr_Copy[l_iIndex];
            if ( ( (l_cTempChar >= '0' && l_cTempChar <= '9')
                   || (l_cTempChar >= 'a' && l_cTempChar <= 'f')
                   || (l_cTempChar >= 'A' && l_cTempChar <= 'F') ) == false)
            {
               l_bReturnVal = false;
            }
         }
         return l_bReturnVal;
      }

      /// <summary>
      /// Equal to any ByteContainer, including one of a different subclass, that has the same
      /// length and bytes. Null or a non-ByteContainer gives false.
      /// </summary>
      [return: MarshalAs( UnmanagedType.U1 )]
      public override bool Equals(object l_Obj)
      {
         bool l_bRetVal;
         ByteContainer l_ObjAs = null;
         if (l_Obj == null)
         {
            l_bRetVal = false;
         }
         else
         {
            l_ObjAs = l_Obj as ByteContainer;
            if (l_ObjAs == null)
            {
               l_bRetVal = false;
            }
            else
            {
               l_bRetVal = CompareBytes( m_ByteArr, l_ObjAs.m_ByteArr );
            }
         }
         return l_bRetVal;
      }

      /// <summary>
      /// XOR of all bytes, so the result is in 0..255 and equal contents always hash equally, which
      /// matches Equals. Order doesn't matter: {1,2} and {2,1} both give 3.
      /// </summary>
      public override int GetHashCode()
      {
         int l_iIndex = 0; 
         int l_iRetVal = 0;
         for ( l_iIndex = 0; l_iIndex < m_ByteArr.Length; l_iIndex++)
         {
            l_iRetVal = l_iRetVal ^ m_ByteArr[ l_iIndex ];
         }
         return l_iRetVal ;
      }

		/// <summary>
		/// Appends each byte as the character with that code, highest index first. For example
		/// {0x31,0x30} with '-' gives "0-1". A null array gives an empty string.
		/// </summary>
		public string GetBinString( [MarshalAs( UnmanagedType.U2)] Char l_cDelim)
		{
			int		l_iIndex;
			StringBuilder l_sbBinStr = null;
			int l_iMaxBitIndex;
			Exception l_Ex = null;
         l_iIndex = 0;
         l_iMaxBitIndex = 0;
			l_sbBinStr = new StringBuilder();
			if(m_ByteArr != null)
			{
				try
				{
               l_iMaxBitIndex = (m_ByteArr.Length - 1) ;
					for (l_iIndex = l_iMaxBitIndex; l_iIndex >= 0 ; l_iIndex--)
					{
						// The first character written gets no leading delimiter. A delimiter of
						// '\0' turns delimiters off; the overloads without a delimiter pass '\0'.
						if ( l_iIndex < l_iMaxBitIndex && l_cDelim > 0)
						{
                     l_sbBinStr.Append( l_cDelim );
						}
                  l_sbBinStr.Append((char)m_ByteArr[l_iIndex]);
					}
				}
				catch (Exception l_newEx)
				{
					l_Ex = l_newEx;
					// Throws away partial output so that a failure returns an empty string.
					l_sbBinStr.Length = 0;
					FrmMessageWindow.WriteLine(string.Format("{0}", l_Ex.Message), string.Format("GetBinString()"), FrmMessageWindow.messageType.EXCEPTION);
				}
			}
			return l_sbBinStr.ToString(); 
      }
      public string GetBinString()
      {
         return( GetBinString( '\0') );
      }

      /// <summary>
      /// Writes each byte as unpadded decimal 0..255, highest index first, so {1,255} with '.'
      /// gives "255.1". ParseDecString(string, char) reads this back when given the same delimiter.
      /// </summary>
      public string GetDecString( [MarshalAs( UnmanagedType.U2)] Char l_cDelim)
      {
			int		l_iIndex;
			StringBuilder l_sbDecStr = null;
			int l_iMaxByteIndex;
			Exception l_Ex = null;
         l_iIndex = 0;
         l_iMaxByteIndex= 0;
			l_sbDecStr = new StringBuilder();

			try
			{
            l_iMaxByteIndex = (m_ByteArr.Length - 1) ;
            for (l_iIndex = l_iMaxByteIndex; l_iIndex >= 0 ; l_iIndex--)
				{
					if ( l_iIndex < l_iMaxByteIndex && l_cDelim > 0)
					{
                  l_sbDecStr.Append( l_cDelim );
					}
					l_sbDecStr.Append(m_ByteArr[l_iIndex].ToString("D"));
				}
			}
			catch (Exception l_newEx)
			{
				l_Ex = l_newEx;
				l_sbDecStr.Length = 0;
				FrmMessageWindow.WriteLine(string.Format("{0}", l_Ex.Message), string.Format("GetDecString()"), FrmMessageWindow.messageType.EXCEPTION);
			}
			return l_sbDecStr.ToString(); 
         }

      /// <summary>
      /// Reads the whole array as one little-endian unsigned number. Up to 8 bytes fit a ulong:
      /// byte i is shifted left by 8*i and OR'd in, so {0x01,0x02} gives 0x0201 = 513. Longer
      /// arrays go to ToDecimalString. A null array is logged and returns "0".
      /// </summary>
      public string GetDecString()
      {
			int		l_iIndex;
         ulong l_ulDecVal;
			int l_iMaxBitIndex;
			Exception l_Ex = null;

         l_iIndex = 0;
         l_iMaxBitIndex = 0;
         l_ulDecVal = 0;

         try
			{
            l_ulDecVal = 0;
            l_iIndex = 0;
            l_iMaxBitIndex = 0;
            if (m_ByteArr.Length > 8)
            {
               return( ToDecimalString( m_ByteArr ) );
            }
            for ( l_iIndex = 0; l_iIndex < m_ByteArr.Length ;l_iIndex++)
            {
               l_ulDecVal = l_ulDecVal | ((ulong)m_ByteArr[l_iIndex] << l_iMaxBitIndex);
               l_iMaxBitIndex += 8;
            }
			}
			catch (Exception l_newEx)
			{
            l_Ex = l_newEx;
            FrmMessageWindow.WriteLine(string.Format("{0}", l_Ex.Message), string.Format("GetDecString()"), FrmMessageWindow.messageType.EXCEPTION);
			}
			return l_ulDecVal.ToString("D"); 
      }

      public string GetHexString( [MarshalAs( UnmanagedType.U1)] bool l_bUpperCase, [MarshalAs(UnmanagedType.U2)]Char l_cDelim)
      {
         int      l_iIndex;
			StringBuilder l_sbHexStr = null;
			string l_HexFormat = null;
			int l_iMaxBitIndex;
			Exception l_Ex = null;
         l_iIndex = 0;
         l_iMaxBitIndex = 0;
			l_sbHexStr = new StringBuilder();
			l_HexFormat = string.Empty;
         try
			{
				if(l_bUpperCase)
				{
               l_HexFormat = string.Format( "X2");
				}
				else
				{
               l_HexFormat = string.Format( "x2");
				}
               // This is the bit offset of the top byte, and dividing by 8 recovers its index: 3
               // bytes give 16 and then 2. An empty array gives -8/8 = -1, so the loop is skipped
               // and the result is empty.
               l_iMaxBitIndex = ( m_ByteArr.Length - 1 ) * 8;
            for ( l_iIndex = l_iMaxBitIndex/8; l_iIndex >= 0 ; l_iIndex-- )
            {
               if ( l_iIndex < l_iMaxBitIndex/8 && l_cDelim > 0)
               {
                  l_sbHexStr.Append( l_cDelim );
               }
               // Two digits per byte, highest index first, so {0x0A,0xFF} with '-' gives "FF-0A".
               l_sbHexStr.Append( m_ByteArr[ l_iIndex ].ToString( l_HexFormat ) );
            }
         }
         catch (Exception l_newEx)
         {
            l_Ex = l_newEx;
            l_sbHexStr.Length = 0;
				FrmMessageWindow.WriteLine(string.Format("{0}", l_Ex.Message), string.Format("GetHexString()"), FrmMessageWindow.messageType.EXCEPTION);
         } 
        	return l_sbHexStr.ToString(); 
      }
      
      /// <summary>
      /// Without a delimiter, {0x0A,0xFF} gives "FF0A", which ParseHexString(string) reads back.
      /// </summary>
      public string GetHexString( [MarshalAs( UnmanagedType.U1)] bool l_bUpperCase)
      {
         return( GetHexString( l_bUpperCase, '\0') );
      }

      /// <summary>
      /// Removes every occurrence of the delimiter, then parses what remains; '\0' skips the
      /// removal. A null string throws here, outside any try block, when a delimiter is given.
      /// </summary>
      [return: MarshalAs( UnmanagedType.U1 )]
      public bool ParseBinString( string l_sBinStr , [MarshalAs( UnmanagedType.U2)] Char l_cDelim)
      {
         bool  l_bRetVal = true;
         if (l_cDelim > 0)
         {
            l_sBinStr = l_sBinStr.Replace(l_cDelim.ToString(), string.Empty);
         }
         l_bRetVal = ParseBinString( l_sBinStr );
         return l_bRetVal;
      }
      /// <summary>
      /// Needs exactly one character per byte and reads the string right to left, so the last
      /// character goes to byte 0. Each byte gets the character's code through
      /// Convert.ToByte(char), which throws for codes above 255; that is caught and returns false.
      /// For example "01" gives byte 0 = code of '1' and byte 1 = code of '0', the reverse of
      /// GetBinString.
      /// </summary>
      [return: MarshalAs( UnmanagedType.U1 )]
      public bool ParseBinString( string l_sBinStr )
      {
         bool l_bOpSuccess = false;
         int l_iBitIndex,l_iByteIndex;
         Exception l_Ex = null;

         l_iByteIndex = 0;
         l_iBitIndex = 0;
         l_bOpSuccess = true;
         
         try
         {
            System.Array.Clear( m_TmpByteArr, 0, m_TmpByteArr.Length);

            if ( l_sBinStr.Length == m_ByteArr.Length)
            {
               // l_iBitIndex walks the string from its end while l_iByteIndex walks the array from
               // its start.
               for ( l_iBitIndex = l_sBinStr.Length - 1; l_iByteIndex < l_sBinStr.Length ; l_iByteIndex++)
               {
                  m_TmpByteArr[l_iByteIndex] = Convert.ToByte(l_sBinStr[l_iBitIndex--]);
               }
            }
            else
            {
               l_bOpSuccess = false;
            }
         }
         catch (Exception l_newEx)
         {
            l_Ex = l_newEx;
            l_bOpSuccess = false;
            FrmMessageWindow.WriteLine(string.Format("{0}", l_Ex.Message), string.Format( "ParseBinString()"), FrmMessageWindow.messageType.EXCEPTION);
         }
         // The copy happens only when parsing succeeded.
         if (l_bOpSuccess)
         {
            System.Array.Copy(this.m_TmpByteArr,this.m_ByteArr, this.m_ByteArr.Length);
         }
         return( l_bOpSuccess );
      }
      
      /// <summary>
      /// Splits on the delimiter and needs exactly one field per byte. The last field goes to byte
      /// 0, so "1-2" for two bytes gives byte 0 = 2 and byte 1 = 1. A field that is non-numeric,
      /// empty or above 255 makes Convert.ToByte throw, and a null string throws in Split; both are
      /// caught and return false.
      /// </summary>
      [return: MarshalAs( UnmanagedType.U1 )]
      public bool ParseDecString( string l_sDecStr, [MarshalAs( UnmanagedType.U2)] Char l_cDelim)
      {
         string[] l_DecStrArr = null;
         bool l_bOpSuccess = false;
         int l_iArrayIndex,l_iByteIndex;
         Exception l_Ex = null;

         l_iByteIndex = 0;
         l_iArrayIndex = 0;
         l_bOpSuccess = true;
         try
         {
            System.Array.Clear( m_TmpByteArr, 0, m_TmpByteArr.Length);
            char[] l_TempArr = new char[1];
            l_TempArr[0] = l_cDelim;
            l_DecStrArr = l_sDecStr.Split( l_TempArr);
            if (l_DecStrArr.Length == m_TmpByteArr.Length)
            {
               //This algorithm is similar to the algorithm for Dec String to byte, except in reverse.
               //We parse out the array of Dec Strings into their integer valuse, convert them into bytes,
               //and assign them to array elements in the the Tmp byte array.
               for ( l_iArrayIndex = l_DecStrArr.Length - 1; l_iByteIndex < l_DecStrArr.Length ; l_iByteIndex++)
               {
                  string l_sTempStr = l_DecStrArr[l_iArrayIndex--];
                  m_TmpByteArr[l_iByteIndex] = Convert.ToByte(l_sTempStr);
               }
            }
            else
            {
               l_bOpSuccess = false;
            }
         }
         catch (Exception l_newEx)
         {
            l_Ex = l_newEx;
            l_bOpSuccess = false;
            FrmMessageWindow.WriteLine(string.Format("{0}", l_Ex.Message), string.Format( "ParseDecString()"), FrmMessageWindow.messageType.EXCEPTION);
         }

         if (l_bOpSuccess)
         {
            System.Array.Copy(this.m_TmpByteArr,this.m_ByteArr, this.m_ByteArr.Length);
         }
         return( l_bOpSuccess );
      }

      /// <summary>
      /// Parses a signed 64-bit decimal and stores it low byte first: "513" on two bytes gives 513
      /// &amp; 0xFF = 1, then 513 &gt;&gt; 8 = 2, so the result is {1,2}. Bytes above the last
      /// nonzero one stay zero from the clear, and "0" gives all zeros.
      /// </summary>
      [return: MarshalAs( UnmanagedType.U1 )]
      public bool ParseDecString( string l_sDecStr)
      {
         long l_ulVal;
         bool l_bOpSuccess;
         int  l_iIndex;
         Exception l_Ex = null;
         l_iIndex = 0;
         l_ulVal = 0;
         l_bOpSuccess = true;
         try
         {
            System.Array.Clear( m_TmpByteArr, 0, m_TmpByteArr.Length );

            l_ulVal = Convert.ToInt64( l_sDecStr);
            while ( l_ulVal != 0 && l_iIndex < m_TmpByteArr.Length )
            {
               m_TmpByteArr[ l_iIndex ] = (byte) ( l_ulVal & 0xff );
               l_iIndex++; 
               l_ulVal = l_ulVal >> 8;
            }
            // A leftover nonzero value means the number needs more bytes than the array has;
            // "65536" on two bytes leaves 1. Negative input also fails here, because the
            // arithmetic shift ends at -1, never 0.
            if (l_ulVal != 0)
            {
               //The value parsed from the dec string is larger than our array.
               l_bOpSuccess = false;
            }
         }
         catch (Exception l_newEx)
         {
            l_Ex = l_newEx;
            l_bOpSuccess = false;
            FrmMessageWindow.WriteLine(string.Format("{0}", l_Ex.Message), string.Format( "ParseDecString()"), FrmMessageWindow.messageType.EXCEPTION);
         }
         
         if (l_bOpSuccess)
         {
            System.Array.Copy(this.m_TmpByteArr,this.m_ByteArr, this.m_ByteArr.Length);
         }
         return( l_bOpSuccess ) ;
      }
      
      /// <summary>
      /// Splits into one field per byte, with the last field going to byte 0, mirroring
      /// GetHexString with a delimiter: "FF-0A" gives {0x0A,0xFF}. Parsing stops at the first bad
      /// field.
      /// </summary>
      [return: MarshalAs( UnmanagedType.U1 )]
      public bool ParseHexString( string l_sHexStr ,[MarshalAs( UnmanagedType.U2)] Char l_cDelim)
      {
         bool l_bOpSuccess;
         string l_HexByteBuffer = null;
         string[] l_HexStrArr = null;
         int l_iArrayIndex,l_iByteIndex;
         Exception l_Ex = null;
         l_iByteIndex = 0;
         l_iArrayIndex = 0;
         l_bOpSuccess = true;
         l_HexStrArr = null;
         l_HexByteBuffer = string.Empty;
         try
         {
            System.Array.Clear( m_TmpByteArr, 0, m_TmpByteArr.Length);

            char[] l_TempArr = new char[1];
            l_TempArr[0] = l_cDelim;
            l_HexStrArr = l_sHexStr.Split( l_TempArr);
            if (l_HexStrArr.Length == m_TmpByteArr.Length)
            {
               //This algorithm is similar to the algorithm for parsing a Hex String to byte, except in reverse.
               //We parse out the array of Hex Strings into their integer valuse, convert them into bytes,
               //and assign them to array elements in the the Tmp byte array.
               for ( l_iArrayIndex = l_HexStrArr.Length - 1; l_iByteIndex < l_HexStrArr.Length ; l_iByteIndex++)
               {
                  l_HexByteBuffer = l_HexStrArr[l_iArrayIndex--];
                  if (CheckHex(l_HexByteBuffer))
                  {
                     // A single digit is padded, so "A" becomes "0A". An empty field passes
                     // CheckHex but fails the length check below, and so do longer fields such as
                     // "ABC", which becomes "0ABC".
                     if (l_HexByteBuffer.Length % 2 > 0)
                     {
                        l_HexByteBuffer = l_HexByteBuffer.PadLeft( l_HexByteBuffer.Length + 1, '0'); 
                     }
                     if (l_HexByteBuffer.Length == m_iHexCharsPerByte)
                     {
                        m_TmpByteArr[l_iByteIndex] = Convert.ToByte(l_HexByteBuffer, 16);
                     }
                     else
                     {
                        l_bOpSuccess = false;
                        break;
                     }
                  }
                  else
                  {
                     l_bOpSuccess = false;
                     break;
                  }
               }
            }
            else
            {
               l_bOpSuccess = false;
            }
         }
         catch (Exception l_newEx)
         {
            l_Ex = l_newEx;
            l_bOpSuccess = false;
            FrmMessageWindow.WriteLine(string.Format("{0}", l_Ex.Message), string.Format( "ParseHexStr()"), FrmMessageWindow.messageType.EXCEPTION);
         }
         
         if (l_bOpSuccess)
         {
            System.Array.Copy(this.m_TmpByteArr,this.m_ByteArr, this.m_ByteArr.Length);
         }
         return( l_bOpSuccess );
      }

      /// <summary>
      /// An odd digit count is padded, and the digit count must then be exactly twice the length.
      /// For example "1FF" on two bytes becomes "01FF" and gives {0xFF,0x01}. A null string throws
      /// inside CheckHex, which is caught and returns false.
      /// </summary>
      [return: MarshalAs( UnmanagedType.U1 )]
      public bool ParseHexString( string l_sHexStr)
      {
         bool l_bOpSuccess;
         int l_iIndex, l_iByteIndex;
         Exception l_Ex = null;
         l_iByteIndex = 0;
         l_iIndex = 0;
         l_bOpSuccess = true;
         try
         {
            System.Array.Clear( m_TmpByteArr, 0, m_TmpByteArr.Length);
            
            if ( CheckHex( l_sHexStr) )
            {
               if (l_sHexStr.Length % 2 > 0) //Only the first byte if we have to deal with this
               {
                  l_sHexStr = l_sHexStr.PadLeft( l_sHexStr.Length + 1, '0');
               }
               if ( l_sHexStr.Length == (m_ByteArr.Length * 2))
               {
                  //Remmeber that the higher order bytes are on the 'left' side of the hex string.
                  for (l_iIndex = l_sHexStr.Length - m_iHexCharsPerByte ; l_iIndex >= 0;  l_iIndex = l_iIndex - m_iHexCharsPerByte)
                  {
                     m_TmpByteArr[ l_iByteIndex++] = Convert.ToByte(
                           l_sHexStr.Substring( l_iIndex, m_iHexCharsPerByte), 
                           16
                     );
                  }
               }
               else
               {
                  l_bOpSuccess = false;
               }
            }
            else
            {
               l_bOpSuccess = false;
            }
         }
         catch (Exception l_newEx)
         {
            l_Ex = l_newEx;
            l_bOpSuccess = false;
            FrmMessageWindow.WriteLine(string.Format("{0}", l_Ex.Message), string.Format( "ParseHexStr()"), FrmMessageWindow.messageType.EXCEPTION);
        }
         if (l_bOpSuccess)
         {
            System.Array.Copy(this.m_TmpByteArr,this.m_ByteArr, this.m_ByteArr.Length);
         }
         return( l_bOpSuccess );
      }

      /// <summary>
      /// Divides the little-endian number by 10 again and again, and each pass gives the next digit
      /// from the right. A pass walks from the highest index down and carries the remainder as cur
      /// = rem*256 + byte, which stays below 2560. For {0x2C,0x01} (300), the passes give digits 0,
      /// 0 and 3, leaving 30, 3 and then 0, so the result is "300". It works on a clone, so the
      /// caller's array is unchanged; an all-zero array gives "0".
      /// </summary>
      private static string ToDecimalString( byte[] l_Bytes )
      {
         byte[] l_Work = (byte[])l_Bytes.Clone();
         StringBuilder l_sbDigits = new StringBuilder();
         bool l_bNonZero = true;
         while (l_bNonZero)
         {
            int l_iRem = 0;
            l_bNonZero = false;
            for (int l_iIdx = l_Work.Length - 1; l_iIdx >= 0; l_iIdx--)
            {
               int l_iCur = (l_iRem << 8) | l_Work[l_iIdx];
               l_Work[l_iIdx] = (byte)(l_iCur / 10);
               l_iRem = l_iCur % 10;
               if (l_Work[l_iIdx] != 0)
               {
                  l_bNonZero = true;
               }
            }
            // Digits come out least significant first, so each one is inserted at the front.
            l_sbDigits.Insert(0, (char)('0' + l_iRem));
         }
         return l_sbDigits.ToString();
      }

      /// <summary>
      /// Drops the references to both arrays and marks the object disposed; a second call returns
      /// at once.
      /// </summary>
      private void ReleaseManaged()
      {
         if (m_bIsDisposed) { return; }
         if (m_ByteArr != null) 
         { 
            m_ByteArr = null; 
         }
         if (m_TmpByteArr != null)
         {
            m_TmpByteArr = null;
         }
         ReleaseUnmanaged();
         m_bIsDisposed = true;

      }
      /// <summary>
      /// Nothing unmanaged is held here, so this is empty; both Dispose paths reach it.
      /// </summary>
      private void ReleaseUnmanaged()
      {
      }

      /// <summary>
      /// True, from Dispose(), releases the arrays through ReleaseManaged; false only runs the
      /// empty ReleaseUnmanaged. Subclasses can override this to add their own cleanup.
      /// </summary>
      protected virtual void Dispose([MarshalAs( UnmanagedType.U1 )]bool l_bDisposing)
      {
         if (l_bDisposing)
         {
            ReleaseManaged();
         }
         else
         {
            ReleaseUnmanaged();
         }
      }
      /// <summary>
      /// No finalizer is declared in this class, so SuppressFinalize has an effect only for a
      /// subclass that adds one.
      /// </summary>
      public void Dispose()
      {
         Dispose( true );
         System.GC.SuppressFinalize( this );
      }

   }
}
