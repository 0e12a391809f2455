/*
 * Revision 14 text log messages reuse the revision 10 behaviour unchanged: building, decoding and
 * resetting all delegate to TextLogMessageRev10, so the payload offset and hex decoding are
 * identical.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviLio
{
    class TextLogMessageRev14 : TextLogMessageRev10
    {
        public TextLogMessageRev14()
        {
            SetDefaults();
        }


        public override String BuildCSVMsg()
        {
            String s_LogMessage = null;
            s_LogMessage = base.BuildCSVMsg();

            return s_LogMessage;
        }

        public override String BuildReadableMsg()
        {
            String s_LogMessage = null;

            s_LogMessage = base.BuildReadableMsg();
            return s_LogMessage;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool DecodeLogMessage(String l_LogMessage)
        {
            bool b_Return = false;

            b_Return = base.DecodeLogMessage(l_LogMessage);

            return b_Return;
        }

        public override void ResetLogMessage()
        {
            // base.SetDefaults here is TextLogMessageRev10's, which clears the hex payload; this
            // class's own SetDefaults hides it and does nothing.
            base.SetDefaults();
            SetDefaults();
        }

        protected void SetDefaults()
        {
        }
    }
}
