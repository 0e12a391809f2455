using System;
using System.Net.NetworkInformation;

namespace RenviLio
{
    #region ======================================================================= MAC ADDRESS CONTAINER ==
    /// <summary> Well-known default mac address container class.  Contains 3bytes of the MAC address, assumes all other bytes are 0.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class MacAddress : ByteContainer
    {
        /// <summary>
        /// This is the byte count handed to the base container. It must stay equal to the length of
        /// m_DefaultAddr, or SetDefaultAddress indexes past the table.
        /// </summary>
        const byte m_iNumMacBytes = 3;
        static readonly byte[] m_DefaultAddr = {0xff, 0x00, 0x00};
        
        private void Destruct()
        {
            // Guards against a second explicit dispose running the inner cleanup twice.
            if (m_bIsDisposed) return;
            DestructInner();
            m_bIsDisposed = true;
        }

        private void DestructInner()
        {

        }
        
        protected override void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
         bool disposing)
        {
            // The explicit path goes through Destruct and its once-only flag, while the finalizer
            // path calls DestructInner directly. In both paths the finally block ensures the base
            // container is always disposed, even if the local cleanup throws.
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    DestructInner();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        ///  Set once the object has been disposed.
        /// </summary>
        private bool m_bIsDisposed;

        /// <summary>
        /// Instantiate a new mac address copied from another one.
        /// </summary>
        public MacAddress(MacAddress l_Copy) : 
        base(l_Copy)
        {
            try
            {
                m_bIsDisposed = false;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <name>MacAddress ctor</name>
        /// <summary>Default mac address ctor w/optional default setting.</summary>
        /// <param name="l_bUseDefaultAddr">bool specifying if default is to be set.</param>
        /// <returns>Instance of a new derived MacAddress</returns>
        public
        MacAddress([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
        bool l_bUseDefaultAddr) : 
        base(m_iNumMacBytes)
        {
            // If setting the default fails, the base container is disposed before the exception is
            // rethrown, so a half-built object does not keep its resources.
            try
            {
                m_bIsDisposed = false;
                // When false, the bytes are left as the base container initialised them.
                if (l_bUseDefaultAddr)
                {
                    SetDefaultAddress();
                }
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }


        /// <name>MacAddress ctor</name>
        public MacAddress() : 
        base(m_iNumMacBytes)
        {
            try
            {
                m_bIsDisposed = false;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public MacAddress op_Assign(MacAddress l_AddrRight)
        {
            int iIndx = 0;

            // Self-assignment and a null source both return this unchanged, so nothing is ever
            // copied onto itself.
            if (this == l_AddrRight || l_AddrRight == null) return this;

            for (iIndx = ((int)0); iIndx < l_AddrRight.m_ByteArr.Length; iIndx++)
                m_ByteArr[iIndx] = l_AddrRight.m_ByteArr[iIndx];

            return this;
        }

        /// <name>Equals</name>
        /// <param name="l_Obj">MacAddress MAC Address to check against this one.</param>
        /// <returns> bool True true if the MAC address pointed by l_Obj is the same as the hosted m_MacAddr.  False otherwise.
        /// </returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object l_Obj)
        {
            // Equality is decided entirely by the base container. This override only keeps Equals
            // paired with the GetHashCode override below.
            bool bResult = false; //by def.

            bResult = base.Equals(l_Obj);

            return bResult;
        }

        /// <name>MacAddress GetHashCode</name>
        /// <returns>The hash of the instance of a MacAddress object.</returns>
        public override int GetHashCode()
        {
            int Indx = 0;
            int iHash = 0; //by def.

            iHash = base.GetHashCode();
            // The XOR mixes in only the class's constant default bytes and never the current
            // contents. It shifts every hash of this type by the same amount, so the result still
            // follows the base hash. Here that amount is 0xff ^ 0x00 ^ 0x00 = 0xff.
            for (Indx = ((int)0); Indx < m_DefaultAddr.Length; Indx++)
                iHash ^= m_DefaultAddr[Indx];

            return iHash;
        }

        /// <name>SetDefaultAddress</name>
        public virtual void SetDefaultAddress()
        {
            int Indx = 0;
            
            // This indexes the default table by the container's length, so the container must
            // never be longer than m_DefaultAddr. The constructors size it from m_iNumMacBytes,
            // which matches the table's three entries.
            for (Indx = ((int)0); Indx < m_ByteArr.Length; Indx++) 
                m_ByteArr[Indx] = m_DefaultAddr[Indx];
        }//SetDefaultAddress
    } //MacAddress

    /// <summary> Known extended mac address container class.  Contains 8bytes of the MAC address.
    ///  It contains a trim MAC address method which returns a regular MacAddres object containing only
    /// the 3 x MacAddress bytes.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ExtdMacAddress : ByteContainer
    {
        /// <summary>
        /// This must stay equal to the length of m_DefaultAddr below, which SetDefaultAddress
        /// copies by index.
        /// </summary>
        const byte m_iNumMacBytes = 8;
        static readonly byte[] m_DefaultAddr = {0xff, 0x00, 0x00, 0x00, 0x00, 0x2c, 0x1c, 0x00};
        private void Destruct()
        {
            if (m_bIsDisposed) return;
            DestructInner();
            m_bIsDisposed = true;
        }

        private void DestructInner()
        {

        }
        
        protected override void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
         bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    DestructInner();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        ///  Set once the object has been disposed.
        /// </summary>
        private bool m_bIsDisposed;

        /// <summary>
        /// Instantiate a new extended mac address copied from another one.
        /// </summary>
        public ExtdMacAddress(ExtdMacAddress l_Copy) : 
        base(l_Copy)
        {
            try
            {
                m_bIsDisposed = false;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <name>ExtdMacAddress ctor</name>
        /// <summary>Default mac address ctor w/optional default setting.</summary>
        /// <param name="l_bUseDefaultAddr">bool specifying if default is to be set.</param>
        /// <returns>Instance of a new derived ExtdMacAddress</returns>
        public
        ExtdMacAddress([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
        bool l_bUseDefaultAddr) : 
        base(m_iNumMacBytes)
        {
            try
            {
                m_bIsDisposed = false;
                if (l_bUseDefaultAddr)
                {
                    SetDefaultAddress();
                }
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }


        /// <name>ExtdMacAddress ctor</name>
        public ExtdMacAddress() : 
        base(m_iNumMacBytes)
        {
            try
            {
                m_bIsDisposed = false;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public ExtdMacAddress op_Assign(ExtdMacAddress l_AddrRight)
        {
            int iIndx = 0;

            // The object casts keep this check a reference test and stop it reaching the
            // overloaded == above, which would compare bytes instead. Self-assignment and a null
            // source leave the bytes unchanged.
            if ((object)this == (object)l_AddrRight || (object)l_AddrRight == null) return this;

            // The loop runs over the source's length and writes into this array. It relies on both
            // sides being built with the same byte count for the type.
            for (iIndx = ((int)0); iIndx < l_AddrRight.m_ByteArr.Length; iIndx++)
                m_ByteArr[iIndx] = l_AddrRight.m_ByteArr[iIndx];

            return this;
        }

        /// <name>operator ==</name>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool operator ==(ExtdMacAddress l_AddrLeft, ExtdMacAddress l_AddrRight)
        {
            bool bResult = false; //by def.

            // The casts to object force reference comparison. Without them the null test would
            // call this same operator again and recurse without end. Two nulls compare equal, and
            // exactly one null compares unequal.
            if ((object)l_AddrLeft == null || (object)l_AddrRight == null)
                return (object)l_AddrLeft == (object)l_AddrRight;

            // Non-null operands are equal when their stored bytes match, as decided by
            // CompareBytes.
            bResult = ByteContainer.CompareBytes(l_AddrLeft.m_ByteArr, l_AddrRight.m_ByteArr);

            return bResult;
        }

        /// <name>operator !=</name>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool operator !=(ExtdMacAddress l_AddrLeft, ExtdMacAddress l_AddrRight)
        {
            bool bResult = false; //by def.

            // Defined as the negation of ==, so both operators always agree, including on null
            // operands.
            bResult = l_AddrLeft == l_AddrRight;

            return !bResult;
        }

        /// <name>Equals</name>
        /// <param name="l_Obj">MacAddress MAC Address to check against this one.</param>
        /// <returns> bool True true if the MAC address pointed by l_Obj is the same as the hosted m_MacAddr.  False otherwise.
        /// </returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object l_Obj)
        {
            bool bResult = false; //by def.

            bResult = base.Equals(l_Obj);

            return bResult;
        }

        /// <name>ExtdMacAddress GetHashCode</name>
        /// <returns>The hash of the instance of an ExtdMacAddress object.</returns>
        public override int GetHashCode()
        {
            int Indx = 0;
            int iHash = 0; //by def.

            iHash = base.GetHashCode();
            // This applies the same constant mix as the short address, here 0xff ^ 0x00 ^ 0x00 ^
            // 0x00 ^ 0x00 ^ 0x2c ^ 0x1c ^ 0x00 = 0xcf. It keeps matching hashes for equal contents
            // as long as the base hash does.
            for (Indx = ((int)0); Indx < m_DefaultAddr.Length; Indx++)
                iHash ^= m_DefaultAddr[Indx];

            return iHash;
        }

        /// <name>SetDefaultAddress</name>
        public virtual void SetDefaultAddress()
        {
            int Indx = 0;
            
            // This copies all eight default bytes. It relies on the container having been built
            // with m_iNumMacBytes, which equals the table length.
            for (Indx = ((int)0); Indx < m_ByteArr.Length; Indx++) 
                m_ByteArr[Indx] = m_DefaultAddr[Indx];
        }//SetDefaultAddress

        /// <name>TrimMacAddress</name>
        public MacAddress TrimMacAddress()
        {
            MacAddress Addr = null;

            try
            {
                Addr = new MacAddress();
                //dup bytes 012
                if (Size >= Addr.Size)
                {
                    int iIndx = 0;
                    for (iIndx = ((int)0); iIndx < Addr.Size; iIndx++)
                        Addr[iIndx] = m_ByteArr[iIndx];
                }

            }
            catch (System.Exception)
            {
                if (null != Addr)
                    ((System.IDisposable)Addr).Dispose();
            }

            return Addr;
        }
    }//ExtdMacAddress
    #endregion


    #region ======================================================================= NETWORK ID CONTAINER ==
    /// <summary> Well-known default (net) Network ID container class.  Contains 2bytes of the network ID.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class NetworkID : ByteContainer
    {
        /// <summary>
        /// This must stay equal to the length of m_DefaultAddr, which SetDefaultID copies by index.
        /// </summary>
        const byte m_iNumIDBytes = 2;
        static readonly byte[] m_DefaultAddr = {0x2c, 0x1c};
        
        private void Destruct()
        {
            if (m_bIsDisposed) return;
            DestructInner();
            m_bIsDisposed = true;
        }

        private void DestructInner()
        {

        }
        
        protected override void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
         bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    DestructInner();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        ///  Set once the object has been disposed.
        /// </summary>
        private bool m_bIsDisposed;

        /// <summary>
        /// Instantiate a new network ID copied from another one.
        /// </summary>
        public NetworkID(NetworkID l_Copy) : 
        base(l_Copy)
        {
            try
            {
                m_bIsDisposed = false;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <name>NetworkID ctor</name>
        /// <summary>Default network ID ctor w/optional default setting.</summary>
        /// <param name="l_bUseDefaultID">bool specifying if default is to be set.</param>
        /// <returns>Instance of a new derived NetworkID</returns>
        public
        NetworkID([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
        bool l_bUseDefaultID) : 
        base(m_iNumIDBytes)
        {
            try
            {
                m_bIsDisposed = false;
                if (l_bUseDefaultID)
                {
                    SetDefaultID();
                }
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }


        /// <name>NetworkID ctor</name>
        public NetworkID() : 
        base(m_iNumIDBytes)
        {
            try
            {
                m_bIsDisposed = false;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public NetworkID op_Assign(NetworkID l_AddrRight)
        {
            int iIndx = 0;

            if (this == l_AddrRight || l_AddrRight == null) return this;

            for (iIndx = ((int)0); iIndx < l_AddrRight.m_ByteArr.Length; iIndx++)
                m_ByteArr[iIndx] = l_AddrRight.m_ByteArr[iIndx];

            return this;
        }

        /// <name>Equals</name>
        /// <param name="l_Obj">NetworkID to check against this one.</param>
        /// <returns> bool True if the network ID pointed by l_Obj is the same as the hosted one.  False otherwise.
        /// </returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object l_Obj)
        {
            bool bResult = false; //by def.

            bResult = base.Equals(l_Obj);

            return bResult;
        }

        /// <name>NetworkID GetHashCode</name>
        /// <returns>The hash of the instance of a NetworkID object.</returns>
        public override int GetHashCode()
        {
            int Indx = 0;
            int iHash = 0; //by def.

            iHash = base.GetHashCode();
            // The constant mix for the network ID is 0x2c ^ 0x1c = 0x30.
            for (Indx = ((int)0); Indx < m_DefaultAddr.Length; Indx++)
                iHash ^= m_DefaultAddr[Indx];

            return iHash;
        }

        /// <name>SetDefaultID</name>
        public virtual void SetDefaultID()
        {
            int Indx = 0;
            
            // Both ID bytes come from the default table, whose two entries match m_iNumIDBytes.
            for (Indx = ((int)0); Indx < m_ByteArr.Length; Indx++) 
                m_ByteArr[Indx] = m_DefaultAddr[Indx];
        }//SetDefaultID
    } //NetworkID

    #endregion
}
