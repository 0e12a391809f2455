/*
 * Hosts an OpenGL context in a Windows Forms panel and draws a 2-D map of network nodes. Each node
 * is a masked 128 x 128 icon with its MAC address and script name below it, and paired nodes are
 * joined by coloured lines. Nodes live in one list, and the methods that walk or change it, the
 * mouse handlers included, take m_PanelNodeListLock first. The constructor makes the context
 * current, LoadTextures then fills the texture IDs that AddNode hands to nodes, SortNodes places
 * unplaced nodes at random, and Render followed by SwapOpenGLBuffers shows a frame. A left-drag
 * moves a node; a right-drag between an antenna and an indicator or controller writes each node's
 * MAC into the other's m_NVPairedTo and raises NVParamChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Threading;
using System.Drawing.Imaging;
using System.Reflection;
using System.IO;

namespace RenviLio
{
    public partial class OpenGLPanel : Panel
    {
        #region Custom Data Types

        /// <summary>
        /// Signature for NVParamChanged; the panel passes itself and a new, empty EventArgs, so
        /// handlers find the changed values by scanning the nodes' m_bNVParamChanged flags, for
        /// example with GetNumTotalNodeParamUpdates.
        /// </summary>
        public delegate void
        NVParamChangeOccurredEventHandler(object l_Sender, EventArgs l_EventArgs);

        /// <summary>
        /// Signature for NodeDoubleClicked: the node hit plus the click position in the panel's
        /// window coordinates, with y growing downward, not the flipped GL coordinates used for hit
        /// testing.
        /// </summary>
        public delegate void
        NodeDoubleClickedEventHandler(object l_Sender, EventArgs l_EventArgs, ElriRenNode l_ClickedNode, Int32 x, Int32 y);

        /// <summary>
        /// Signature for NodeSingleClicked; l_LastKeyDown is the key code from the latest KeyDown
        /// (Keys.None when no key is held), and the EventArgs argument is always null.
        /// </summary>
        public delegate void
        NodeSingleClickedEventHandler(object l_Sender, EventArgs l_EventArgs, ElriRenNode l_ClickedNode, Keys l_LastKeyDown, Int32 x, Int32 y);

        #endregion
        
        #region Event(s)

        /// <summary>
        /// Raised from OpenGLPanel_MouseUp after a right-drag pairs two nodes, or after a
        /// right-drag that ends over empty space clears the start node's pairing.
        /// </summary>
        public event NVParamChangeOccurredEventHandler NVParamChanged;

        /// <summary>
        /// Raised on a left double-click over a node while AllowClick is true and no right-button
        /// drag is running.
        /// </summary>
        public event NodeDoubleClickedEventHandler NodeDoubleClicked;

        /// <summary>
        /// Raised on a left press over a node, after that node has been marked for moving; right
        /// presses and presses over empty space do not raise it.
        /// </summary>
        public event NodeSingleClickedEventHandler NodeSingleClicked;

        #endregion
        
        #region Private Members

        /// <summary>
        /// Device context of the panel's window, taken in the constructor and released in
        /// MyDispose; the pixel format, the font lists and SwapOpenGLBuffers all go through it.
        /// </summary>
        private unsafe HDC__* m_hdc;
        /// <summary>
        /// GL rendering context created by MySetPixelFormat; it stays null when the pixel format
        /// cannot be set.
        /// </summary>
        private unsafe HGLRC__* m_hglrc;
        /// <summary>
        /// 256-byte native buffer shared by every StringToConstChar call, so each pointer it
        /// returns is only good until the next call; it holds at most 255 characters plus the
        /// terminating zero.
        /// </summary>
        private unsafe sbyte* m_aConstCharPtrArray;
        /// <summary>
        /// Name of the first of the 96 display lists holding the glyph bitmaps; RenderText offsets
        /// it so character bytes select lists.
        /// </summary>
        private uint m_iFontBase;
        /// <summary>
        /// Font selected into the device context only while BuildFont makes the glyph lists.
        /// </summary>
        private unsafe HFONT__* m_Font;
        /// <summary>
        /// Font that was selected before BuildFont; it is put back before m_Font is deleted.
        /// </summary>
        private unsafe HFONT__* m_Oldfont;
        private Single m_fMessageXOffset = 0.0f;
        private Single m_fMessageYOffset = 0.0f;
        /// <summary>
        /// Texture names returned by ProcessTexture, one image and one mask per icon kind. They
        /// stay 0 until LoadTextures runs, and AddNode copies them into nodes, so a node added
        /// before LoadTextures keeps 0.
        /// </summary>
        private UInt16 m_iFwdNodeTextureID = 0;
        private UInt16 m_iMaskFwdNodeTextureID = 0;
        private UInt16 m_iDetectorTextureID = 0;
        private UInt16 m_iMaskDetectorTextureID = 0;
        private UInt16 m_iDetectorEncryptedTextureID = 0;
        private UInt16 m_iMaskDetectorEncryptedTextureID = 0;
        private UInt16 m_iIndicatorTextureID = 0;
        private UInt16 m_iMaskIndicatorTextureID = 0;
        private UInt16 m_iIndicatorEncryptedTextureID = 0;
        private UInt16 m_iMaskIndicatorEncryptedTextureID = 0;
        private UInt16 m_iIndicatorAITextureID = 0;
        private UInt16 m_iMaskIndicatorAITextureID = 0;
        private UInt16 m_iRPDongleTextureID = 0;
        private UInt16 m_iMaskRPDongleTextureID = 0;
        private UInt16 m_iHMIControllerTextureID = 0;
        private UInt16 m_iMaskHMIControllerTextureID = 0;
        /// <summary>
        /// Set by a left or right press in OpenGLPanel_MouseDown and cleared by the release of the
        /// same button; while it is set, further presses are ignored, and MouseMove and MouseUp
        /// only act while it is set.
        /// </summary>
        private Boolean m_bMouseClickedDown = false;
        /// <summary>
        /// Which button started the current drag; at most one of the two is set, because MouseDown
        /// only accepts a press while no drag is running.
        /// </summary>
        private Boolean m_bMouseLeftDown = false;
        private Boolean m_bMouseRightDown = false;
        /// <summary>
        /// Set in MouseDownWorker once the hit test finds a node, so the remaining nodes in the
        /// backward scan are no longer tested.
        /// </summary>
        private Boolean m_bFoundOnMouseDown = false;
        /// <summary>
        /// Previous mouse position in window pixels; MouseMove subtracts it from the current
        /// position to get the drag distance and then stores the current position here.
        /// </summary>
        private UInt32 m_iMouseLastX = 0;
        private UInt32 m_iMouseLastY = 0;
        private UInt32 m_iMouseCurrentX = 0;
        private UInt32 m_iMouseCurrentY = 0;
        /// <summary>
        /// Drag distance of the latest mouse move in window pixels, with y growing downward.
        /// </summary>
        private Single m_iMouseDiffX = 0.0f;
        private Single m_iMouseDiffY = 0.0f;
        /// <summary>
        /// Key code from the most recent KeyDown, reset to Keys.None on any KeyUp, and passed along
        /// with single clicks.
        /// </summary>
        private System.Windows.Forms.Keys m_LastKeyPressed;
        /// <summary>
        /// Node chosen by the latest left press over a node; MouseMove moves it only while its
        /// MoveSelect flag is still set, so a later press over empty space, which clears that flag,
        /// stops it moving.
        /// </summary>
        private ElriRenNode m_SelectedNode = null;
        /// <summary>
        /// Node a right-drag started on; only an antenna, indicator or HMI controller is stored
        /// here.
        /// </summary>
        private ElriRenNode m_FirstPairingNode = null;
        /// <summary>
        /// Node under the cursor during a right-drag, recomputed on every move and null when the
        /// cursor is over no node.
        /// </summary>
        private ElriRenNode m_LastPairingNode = null;
        /// <summary>
        /// Drawn in index order, so later nodes are painted over earlier ones; hit tests walk it
        /// from the end, so the node drawn on top is the one found.
        /// </summary>
        private List<ElriRenNode> m_PanelNodeList;
        /// <summary>
        /// Guards m_PanelNodeList and the node flags the mouse handlers change; taken with
        /// Monitor.Enter and released in each method's finally block.
        /// </summary>
        private object m_PanelNodeListLock;
        /// <summary>
        /// Request flag read and reset by SortNodes.
        /// </summary>
        private Boolean m_bClearScreenSorted;
        /// <summary>
        /// When false, every mouse press, move, release and double click on the panel is ignored.
        /// </summary>
        private Boolean m_bAllowClick;

        #endregion

        #region Public Members

        /// <summary>
        /// Switching this off during a drag leaves m_bMouseClickedDown set, because MouseUp then
        /// does nothing; ClearUserActions resets the drag flags.
        /// </summary>
        public Boolean AllowClick
        {
            get { return m_bAllowClick; }
            set { m_bAllowClick = value; }
        }

        public Boolean ClearScreenSorted
        {
            get { return m_bClearScreenSorted; }
            set { m_bClearScreenSorted = value; }
        }

        public float MessageXOffset
        {
            get { return m_fMessageXOffset; }
            set { m_fMessageXOffset = value; }
        }

        public float MessageYOffset
        {
            get { return m_fMessageYOffset; }
            set { m_fMessageYOffset = value; }
        }

        /// <summary>
        /// Returns the list object itself without taking m_PanelNodeListLock; the methods below
        /// lock around each use.
        /// </summary>
        public List<ElriRenNode> PanelNodeList
        {
            get { return m_PanelNodeList; }
        }

        /// <summary>
        /// Adds a node, or refreshes the entry with the same MAC address, and picks its icon
        /// textures and text offset from its type. Returns true when the node was added and false
        /// when an existing entry was updated, in which case l_Node itself is not kept.
        /// </summary>
        public Boolean AddNode(ElriRenNode l_Node)
        {
            Boolean bRet = true;
            ElriRenNode TempNode = null;
            ElriRenNode l_ExistingNode = null;
            Exception ex = null;
            Boolean bNodeUpdated = false;
            Int32 i = 0;
            TempNode = null;
            l_ExistingNode = null;

            try
            {
                Monitor.Enter(m_PanelNodeListLock);
                
                // Scans from the end and stops at the first match, so the list is expected to hold
                // each MAC address once.
                for (i = (m_PanelNodeList.Count - 1); i >= 0; i--)
                {
                    TempNode = m_PanelNodeList[i];

                    if (l_Node.OperatingMacAddress.Equals(TempNode.OperatingMacAddress))
                    {
                        bNodeUpdated = true;
                        l_ExistingNode = TempNode;
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }

                // Each case sets the image and its mask together, since RenderIcon draws both; a
                // type with no case keeps whatever texture fields the node already had.
                switch (l_Node.NodeType)
                {

                    case ElriRenNode.SLNodeType.FWD_NODE:
                        if (l_Node.SupportsAESEncryption == true)
                        {
                            l_Node.TextureID = m_iFwdNodeTextureID;
                            l_Node.MaskTextureID = m_iMaskFwdNodeTextureID;
                        }
                        else
                        {
                            l_Node.TextureID = m_iFwdNodeTextureID;
                            l_Node.MaskTextureID = m_iMaskFwdNodeTextureID;
                        }

                        l_Node.YTextOffset = 0;
                        break;

                    case ElriRenNode.SLNodeType.ANTENNA:
                        if (l_Node.SupportsAESEncryption == true)
                        {
                            l_Node.TextureID = m_iDetectorEncryptedTextureID;
                            l_Node.MaskTextureID = m_iMaskDetectorEncryptedTextureID;
                        }
                        else
                        {
                            l_Node.TextureID = m_iDetectorTextureID;
                            l_Node.MaskTextureID = m_iMaskDetectorTextureID;
                        }

                        l_Node.YTextOffset = 0;
                        break;

                    case ElriRenNode.SLNodeType.INDICATOR:
                        // The AI check comes first, so an indicator supporting both AI and
                        // encryption gets the AI icon and a text offset of 7 rather than 27.
                        if (l_Node.SupportsAIIndicator == true)
                        {
                            l_Node.TextureID = m_iIndicatorAITextureID;
                            l_Node.MaskTextureID = m_iMaskIndicatorAITextureID;
                            l_Node.YTextOffset = 7;
                        }
                        else if (l_Node.SupportsAESEncryption == true)
                        {
                            l_Node.TextureID = m_iIndicatorEncryptedTextureID;
                            l_Node.MaskTextureID = m_iMaskIndicatorEncryptedTextureID;
                            l_Node.YTextOffset = 27;
                        }
                        else
                        {
                            l_Node.TextureID = m_iIndicatorTextureID;
                            l_Node.MaskTextureID = m_iMaskIndicatorTextureID;
                            l_Node.YTextOffset = 27;
                        }
                        break;

                    case ElriRenNode.SLNodeType.RP_DONGLE:
                        l_Node.TextureID = m_iRPDongleTextureID;
                        l_Node.MaskTextureID = m_iMaskRPDongleTextureID;
                        l_Node.YTextOffset = 0;
                        break;

                    case ElriRenNode.SLNodeType.HMI_CONTROLLER:
                        l_Node.TextureID = m_iHMIControllerTextureID;
                        l_Node.MaskTextureID = m_iMaskHMIControllerTextureID;
                        l_Node.YTextOffset = 0;
                        break;

                }

                // The icon textures are 128 x 128, and ReSizeGLScene maps one GL unit to one
                // pixel, so each texel covers one pixel on screen.
                l_Node.Width = 128.0f;
                l_Node.Height = 128.0f;

                // New nodes start at 0, 0; SortNodes gives them a real position while their
                // ScreenSorted flag is clear.
                if (l_ExistingNode == null)
                {
                    l_Node.XOffset = 0.0f;
                    l_Node.YOffset = 0.0f;
                    m_PanelNodeList.Add(l_Node);
                }
                else
                {
                    // We're only going to update what we absolutely need to
                    l_ExistingNode.UpdatePingQueryInfo(l_Node);
                    // Position, visibility and selection flags of the existing entry are left
                    // alone, so a refreshed node keeps its place on screen.
                    l_ExistingNode.TextureID = l_Node.TextureID;
                    l_ExistingNode.MaskTextureID = l_Node.MaskTextureID;
                    l_ExistingNode.Width = l_Node.Width;
                    l_ExistingNode.Height = l_Node.Height;
                    l_ExistingNode.YTextOffset = l_Node.YTextOffset;
                }
            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("AddNode()"), FrmMessageWindow.messageType.EXCEPTION);
                // Returns the same value as the normal path; the finally block still releases the
                // lock before the method leaves.
                return (!bNodeUpdated ? bRet : !bRet);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally

            // bRet is always true here, so this gives true for an added node and false for an
            // updated one.
            return (!bNodeUpdated ? bRet : !bRet);
        } //end AddNode()

        /// <summary>
        /// Empties the list under the lock; textures and font lists stay in place for nodes added
        /// later.
        /// </summary>
        public void ClearNodeList()
        {
            Exception ex = null;

            try
            {
                Monitor.Enter(m_PanelNodeListLock);

                m_PanelNodeList.Clear();
            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("ClearNodeList()"), FrmMessageWindow.messageType.EXCEPTION);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally
        } //end ClearNodeList()

        /// <summary>
        /// Ends any drag or pairing gesture in progress: forgets the held key and pressed buttons,
        /// clears every node's pairing flags and stops MouseMove tracking. MoveSelect flags and the
        /// nodes stored in m_FirstPairingNode and m_LastPairingNode are left as they are.
        /// </summary>
        public void ClearUserActions()
        {
            Int32 i = 0;
            ElriRenNode SNNode = null;
            Exception ex = null;

            try
            {
                Monitor.Enter(m_PanelNodeListLock);

                m_LastKeyPressed = System.Windows.Forms.Keys.None;

                m_bMouseClickedDown = false;
                m_bMouseLeftDown = false;
                m_bMouseRightDown = false;

                for (i = (m_PanelNodeList.Count - 1); i >= 0; i--)
                {
                    SNNode = m_PanelNodeList[i];

                    SNNode.PairingSelect = false;
                    SNNode.PairingTarget = false;
                } //endfor

                // Removing a handler that is not attached has no effect, so this works whether or
                // not a drag is running.
                MouseMove -= new MouseEventHandler(OpenGLPanel_MouseMove);

                this.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("ClearUserActions()"), FrmMessageWindow.messageType.EXCEPTION);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally
        } //end ClearUserActions()

        /// <summary>
        /// Returns the node whose OperatingMacAddress equals l_MacAddr, or null when none matches
        /// or when the search throws.
        /// </summary>
        public ElriRenNode GetNodeByMacAddr(MacAddress l_MacAddr)
        {
            Int32 i = 0;
            ElriRenNode TestNode = null;
            ElriRenNode FoundNode = null;
            Exception ex = null;

            try
            {
                Monitor.Enter(m_PanelNodeListLock);

                for (i = (m_PanelNodeList.Count - 1); i >= 0; i--)
                {
                    TestNode = m_PanelNodeList[i];
                    if (TestNode.OperatingMacAddress.Equals(l_MacAddr))
                    {
                        FoundNode = TestNode;
                        break;
                    }
                    else
                        continue;
                }//endfor
            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("GetNodeByMacAddr()"), FrmMessageWindow.messageType.EXCEPTION);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally

            return FoundNode;
        } //end GetNodeByMacAddr()

        /// <summary>
        /// Counts the parameters of l_Node whose m_bNVParamChanged is set. The lock is taken
        /// although l_Node need not be in the list, because OpenGLPanel_MouseUp sets these flags
        /// while holding the same lock.
        /// </summary>
        public UInt16 GetNumNodeParamUpdates(ElriRenNode l_Node)
        {
            UInt16 iRet = 0;
            Exception ex = null;
            NVParameter Parameter = null;

            try
            {
                Monitor.Enter(m_PanelNodeListLock);

                foreach (NVParameter Param in l_Node.m_NVParamsList)
                {
                    Parameter = Param;

                    if (Parameter.m_bNVParamChanged == true)
                        ++iRet;
                }
            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("GetNumNodeParamUpdates()"), FrmMessageWindow.messageType.EXCEPTION);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally

            return iRet;
        } //end GetNumNodeParamUpdates()

        /// <summary>
        /// Count is cast to UInt16, so the result only matches the list for up to 65535 nodes.
        /// </summary>
        public UInt16 GetNumNodes()
        {
            UInt16 iRet = 0;
            Exception ex = null;

            try
            {
                Monitor.Enter(m_PanelNodeListLock);

                iRet = (UInt16)m_PanelNodeList.Count;
            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("GetNumNodes()"), FrmMessageWindow.messageType.EXCEPTION);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally

            return iRet;
        } //end GetNumNodes()

        /// <summary>
        /// Sums the changed-parameter count over every node in the list; 0 means no node has a
        /// parameter flagged as changed.
        /// </summary>
        public UInt16 GetNumTotalNodeParamUpdates()
        {
            Int32 i = 0;
            UInt16 iRet = 0;
            ElriRenNode Node = null;
            Exception ex = null;
            NVParameter Parameter = null;

            try
            {
                Monitor.Enter(m_PanelNodeListLock);

                for (i = (m_PanelNodeList.Count - 1); i >= 0; i--)
                {
                    Node = m_PanelNodeList[i];
                    foreach (NVParameter Param in Node.m_NVParamsList)
                    {
                        Parameter = Param;

                        if (Parameter.m_bNVParamChanged == true)
                            ++iRet;
                        else
                            continue;
                    }
                }
            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("GetNumTotalNodeParamUpdates()"), FrmMessageWindow.messageType.EXCEPTION);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally

            return iRet;
        } //end GetNumTotalNodeParamUpdates()

        /// <summary>
        /// Returns the first node in list order with MoveSelect set, or null. MouseDownWorker
        /// clears MoveSelect on all nodes before setting it on one, so a left press leaves it set
        /// on at most one node.
        /// </summary>
        public ElriRenNode GetSelectedNode()
        {
            ElriRenNode ThisNode = null;
            ElriRenNode SelectedNode = null;
            Exception ex = null;
            SelectedNode = null;

            try
            {
                Monitor.Enter(m_PanelNodeListLock);

                foreach (ElriRenNode Node in m_PanelNodeList)
                {
                    ThisNode = Node;
                    if (ThisNode.MoveSelect == true)
                    {
                        SelectedNode = ThisNode;
                        break;
                    }
                    else
                        continue;
                }
            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("GetSelectedNode()"), FrmMessageWindow.messageType.EXCEPTION);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally

            return SelectedNode;
        } //end GetSelectedNode()

        /// <summary>
        /// Sets GL state that later drawing relies on: 4-byte row alignment for texture uploads (a
        /// 128-pixel RGB row is 384 bytes, a multiple of 4), the clear colour, smoothing hints, and
        /// the alpha blend function that RenderIcon restores after its own blends. It needs a
        /// current context and always returns true.
        /// </summary>
        public Boolean InititializeOpenGL(Single l_Red, Single l_Green, Single l_Blue, Single l_Alpha)
        {
            unsafe
            {
                OpenGLInterface.glPixelStorei((UInt32)PixelStoreParameter.GL_UNPACK_ALIGNMENT, 4);
                OpenGLInterface.glClearColor(l_Red, l_Green, l_Blue, l_Alpha);

                OpenGLInterface.glHint((UInt32)HintTargets.GL_LINE_SMOOTH_HINT, (UInt32)HintMode.GL_NICEST);
                OpenGLInterface.glHint((UInt32)HintTargets.GL_POLYGON_SMOOTH_HINT, (UInt32)HintMode.GL_NICEST);

                OpenGLInterface.glBlendFunc((UInt32)GLConstants.GL_SRC_ALPHA, (UInt32)GLConstants.GL_ONE_MINUS_SRC_ALPHA);
            }

            return true;
        } //end InititializeOpenGL()

        /// <summary>
        /// Loads the 16 icon images from the assembly's embedded resources, copies each to native
        /// memory and uploads it as a GL texture whose name goes into the matching field. It needs
        /// the context made current in the constructor, and must run before AddNode so that nodes
        /// receive real texture names.
        /// </summary>
        public unsafe void LoadTextures()
        {
            System.IO.Stream ResStream = null;
            Assembly TextResources = null;
            IntPtr ManagedTexFwdNode;
            IntPtr ManagedTexMaskFwdNode;
            IntPtr ManagedTexDetector;
            IntPtr ManagedTexMaskDetector;
            IntPtr ManagedTexIndicator;
            IntPtr ManagedTexMaskIndicator;
            IntPtr ManagedTexDetectorEncrypted;
            IntPtr ManagedTexMaskDetectorEncrypted;
            IntPtr ManagedTexIndicatorEncrypted;
            IntPtr ManagedTexMaskIndicatorEncrypted;
            IntPtr ManagedTexIndicatorAI;
            IntPtr ManagedTexMaskIndicatorAI;
            IntPtr ManagedTexRPDongle;
            IntPtr ManagedTexMaskRPDongle;
            IntPtr ManagedTexHMIController;
            IntPtr ManagedTexMaskHMIController;
            byte[] TexRPDongle = null;
            byte[] TexMaskRPDongle = null;
            byte[] TexDetector = null;
            byte[] TexMaskDetector = null;
            byte[] TexIndicator = null;
            byte[] TexMaskIndicator = null;
            byte[] TexFwdNode = null;
            byte[] TexMaskFwdNode = null;
            byte[] TexDetectorEncrypted = null;
            byte[] TexMaskDetectorEncrypted = null;
            byte[] TexIndicatorEncrypted = null;
            byte[] TexMaskIndicatorEncrypted = null;
            byte[] TexIndicatorAI = null;
            byte[] TexMaskIndicatorAI = null;
            byte[] TexHMIController = null;
            byte[] TexMaskHMIController = null;

            TexHMIController = null;
            TexMaskHMIController = null;
            TexRPDongle = null;
            TexMaskRPDongle = null;
            ResStream = null;

            TexIndicatorAI = null;
            TexMaskIndicatorAI = null;

            TexIndicatorEncrypted = null;
            TexMaskIndicatorEncrypted = null;

            TexDetector = null;
            TexMaskDetector = null;

            TexIndicator = null;
            TexMaskIndicator = null;

            TexFwdNode = null;
            TexMaskFwdNode = null;

            TexDetectorEncrypted = null;
            TexMaskDetectorEncrypted = null;

            ManagedTexRPDongle = new IntPtr();
            ManagedTexMaskRPDongle = new IntPtr();
            ManagedTexIndicatorAI = new IntPtr();
            ManagedTexMaskIndicatorAI = new IntPtr();
            ManagedTexIndicatorEncrypted = new IntPtr();
            ManagedTexMaskIndicatorEncrypted = new IntPtr();
            ManagedTexDetector = new IntPtr();
            ManagedTexMaskDetector = new IntPtr();
            ManagedTexIndicator = new IntPtr();
            ManagedTexMaskIndicator = new IntPtr();
            ManagedTexFwdNode = new IntPtr();
            ManagedTexMaskFwdNode = new IntPtr();
            ManagedTexDetectorEncrypted = new IntPtr();
            ManagedTexMaskDetectorEncrypted = new IntPtr();
            ManagedTexHMIController = new IntPtr();
            ManagedTexMaskHMIController = new IntPtr();

            // Resource names are used as written, with no namespace prefix, so the embedded
            // resources must carry exactly these names.
            TextResources = Assembly.GetExecutingAssembly();

            // 128 x 128 pixels x 3 bytes gives 49152, the amount ProcessTexture's glTexImage2D
            // call reads from each buffer.
            TexHMIController = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("hmicontroller.raw");
            ResStream.Read(TexHMIController, 0, 49152);

            TexMaskHMIController = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("hmicontrollermask.raw");
            ResStream.Read(TexMaskHMIController, 0, 49152);

            TexFwdNode = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("fwdnode.raw");
            ResStream.Read(TexFwdNode, 0, 49152);

            TexMaskFwdNode = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("fwdnodemask.raw");
            ResStream.Read(TexMaskFwdNode, 0, 49152);

            TexDetector = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("detector.raw");
            ResStream.Read(TexDetector, 0, 49152);

            TexMaskDetector = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("detectormask.raw");
            ResStream.Read(TexMaskDetector, 0, 49152);

            TexIndicator = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("indicator.raw");
            ResStream.Read(TexIndicator, 0, 49152);

            TexMaskIndicator = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("indicatormask.raw");
            ResStream.Read(TexMaskIndicator, 0, 49152);

            TexDetectorEncrypted = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("detectorencrypted.raw");
            ResStream.Read(TexDetectorEncrypted, 0, 49152);

            TexMaskDetectorEncrypted = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("detectorencryptedmask.raw");
            ResStream.Read(TexMaskDetectorEncrypted, 0, 49152);

            TexIndicatorEncrypted = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("indicatorencrypted.raw");
            ResStream.Read(TexIndicatorEncrypted, 0, 49152);

            TexMaskIndicatorEncrypted = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("indicatorencryptedmask.raw");
            ResStream.Read(TexMaskIndicatorEncrypted, 0, 49152);

            TexIndicatorAI = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("indicatorai.raw");
            ResStream.Read(TexIndicatorAI, 0, 49152);

            TexMaskIndicatorAI = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("indicatoraimask.raw");
            ResStream.Read(TexMaskIndicatorAI, 0, 49152);

            TexRPDongle = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("rpdongle.raw");
            ResStream.Read(TexRPDongle, 0, 49152);

            TexMaskRPDongle = new byte[49152];
            ResStream = TextResources.GetManifestResourceStream("rpdonglemask.raw");
            ResStream.Read(TexMaskRPDongle, 0, 49152);

            // Native copies give ProcessTexture a fixed pointer to pass to glTexImage2D, which a
            // managed array could not provide without pinning.
            ManagedTexFwdNode = Marshal.AllocHGlobal(49152);
            ManagedTexMaskFwdNode = Marshal.AllocHGlobal(49152);
            ManagedTexDetector = Marshal.AllocHGlobal(49152);
            ManagedTexMaskDetector = Marshal.AllocHGlobal(49152);
            ManagedTexIndicator = Marshal.AllocHGlobal(49152);
            ManagedTexMaskIndicator = Marshal.AllocHGlobal(49152);
            ManagedTexDetectorEncrypted = Marshal.AllocHGlobal(49152);
            ManagedTexMaskDetectorEncrypted = Marshal.AllocHGlobal(49152);
            ManagedTexIndicatorEncrypted = Marshal.AllocHGlobal(49152);
            ManagedTexMaskIndicatorEncrypted = Marshal.AllocHGlobal(49152);
            ManagedTexIndicatorAI = Marshal.AllocHGlobal(49152);
            ManagedTexMaskIndicatorAI = Marshal.AllocHGlobal(49152);
            ManagedTexRPDongle = Marshal.AllocHGlobal(49152);
            ManagedTexMaskRPDongle = Marshal.AllocHGlobal(49152);
            ManagedTexHMIController = Marshal.AllocHGlobal(49152);
            ManagedTexMaskHMIController = Marshal.AllocHGlobal(49152);

            Marshal.Copy(TexFwdNode, 0, ManagedTexFwdNode, 49152);
            Marshal.Copy(TexMaskFwdNode, 0, ManagedTexMaskFwdNode, 49152);
            Marshal.Copy(TexDetector, 0, ManagedTexDetector, 49152);
            Marshal.Copy(TexMaskDetector, 0, ManagedTexMaskDetector, 49152);
            Marshal.Copy(TexIndicator, 0, ManagedTexIndicator, 49152);
            Marshal.Copy(TexMaskIndicator, 0, ManagedTexMaskIndicator, 49152);
            Marshal.Copy(TexDetectorEncrypted, 0, ManagedTexDetectorEncrypted, 49152);
            Marshal.Copy(TexMaskDetectorEncrypted, 0, ManagedTexMaskDetectorEncrypted, 49152);
            Marshal.Copy(TexIndicatorEncrypted, 0, ManagedTexIndicatorEncrypted, 49152);
            Marshal.Copy(TexMaskIndicatorEncrypted, 0, ManagedTexMaskIndicatorEncrypted, 49152);
            Marshal.Copy(TexIndicatorAI, 0, ManagedTexIndicatorAI, 49152);
            Marshal.Copy(TexMaskIndicatorAI, 0, ManagedTexMaskIndicatorAI, 49152);
            Marshal.Copy(TexRPDongle, 0, ManagedTexRPDongle, 49152);
            Marshal.Copy(TexMaskRPDongle, 0, ManagedTexMaskRPDongle, 49152);
            Marshal.Copy(TexHMIController, 0, ManagedTexHMIController, 49152);
            Marshal.Copy(TexMaskHMIController, 0, ManagedTexMaskHMIController, 49152);

            // Each ProcessTexture call binds its new texture, so the last upload is left bound;
            // RenderIcon binds the texture it needs before every draw.
            m_iFwdNodeTextureID = ProcessTexture((byte*)ManagedTexFwdNode.ToPointer());
            m_iMaskFwdNodeTextureID = ProcessTexture((byte*)ManagedTexMaskFwdNode.ToPointer());

            m_iDetectorTextureID = ProcessTexture((byte*)ManagedTexDetector.ToPointer());
            m_iMaskDetectorTextureID = ProcessTexture((byte*)ManagedTexMaskDetector.ToPointer());

            m_iIndicatorTextureID = ProcessTexture((byte*)ManagedTexIndicator.ToPointer());
            m_iMaskIndicatorTextureID = ProcessTexture((byte*)ManagedTexMaskIndicator.ToPointer());

            m_iDetectorEncryptedTextureID = ProcessTexture((byte*)ManagedTexDetectorEncrypted.ToPointer());
            m_iMaskDetectorEncryptedTextureID = ProcessTexture((byte*)ManagedTexMaskDetectorEncrypted.ToPointer());

            m_iIndicatorEncryptedTextureID = ProcessTexture((byte*)ManagedTexIndicatorEncrypted.ToPointer());
            m_iMaskIndicatorEncryptedTextureID = ProcessTexture((byte*)ManagedTexMaskIndicatorEncrypted.ToPointer());

            m_iIndicatorAITextureID = ProcessTexture((byte*)ManagedTexIndicatorAI.ToPointer());
            m_iMaskIndicatorAITextureID = ProcessTexture((byte*)ManagedTexMaskIndicatorAI.ToPointer());

            m_iRPDongleTextureID = ProcessTexture((byte*)ManagedTexRPDongle.ToPointer());
            m_iMaskRPDongleTextureID = ProcessTexture((byte*)ManagedTexMaskRPDongle.ToPointer());

            m_iHMIControllerTextureID = ProcessTexture((byte*)ManagedTexHMIController.ToPointer());
            m_iMaskHMIControllerTextureID = ProcessTexture((byte*)ManagedTexMaskHMIController.ToPointer());

            // glTexImage2D copies the pixels into GL during the call, so the native buffers can be
            // freed once all uploads are done.
            Marshal.FreeHGlobal(ManagedTexFwdNode);
            Marshal.FreeHGlobal(ManagedTexMaskFwdNode);
            Marshal.FreeHGlobal(ManagedTexDetector);
            Marshal.FreeHGlobal(ManagedTexMaskDetector);
            Marshal.FreeHGlobal(ManagedTexIndicator);
            Marshal.FreeHGlobal(ManagedTexMaskIndicator);
            Marshal.FreeHGlobal(ManagedTexDetectorEncrypted);
            Marshal.FreeHGlobal(ManagedTexMaskDetectorEncrypted);
            Marshal.FreeHGlobal(ManagedTexIndicatorEncrypted);
            Marshal.FreeHGlobal(ManagedTexMaskIndicatorEncrypted);
            Marshal.FreeHGlobal(ManagedTexIndicatorAI);
            Marshal.FreeHGlobal(ManagedTexMaskIndicatorAI);
            Marshal.FreeHGlobal(ManagedTexRPDongle);
            Marshal.FreeHGlobal(ManagedTexMaskRPDongle);
            Marshal.FreeHGlobal(ManagedTexMaskHMIController);
            Marshal.FreeHGlobal(ManagedTexHMIController);
        }

        /// <summary>
        /// Sizes the panel, hooks the key and mouse handlers, creates the window and its GL
        /// context, and sets up the projection, GL state, font lists, node list and text buffer. If
        /// any step throws, the finally block disposes the panel and the exception carries on to
        /// the caller.
        /// </summary>
        public OpenGLPanel(Form parentForm, Int32 l_iWidth, Int32 l_iHeight)
        {
            Boolean bInitialized = false;

            try
            {
                unsafe
                {
                    Width = l_iWidth;
                    Height = l_iHeight;

                    Cursor = System.Windows.Forms.Cursors.Arrow;

                    System.Drawing.Point pLocation = new System.Drawing.Point(0, 0);
                    Location = pLocation;

                    KeyDown += new KeyEventHandler(OpenGLPanel_KeyDown);
                    KeyUp += new KeyEventHandler(OpenGLPanel_KeyUp);
                    MouseDown += new MouseEventHandler(OpenGLPanel_MouseDown);
                    MouseUp += new MouseEventHandler(OpenGLPanel_MouseUp);
                    MouseDoubleClick += new MouseEventHandler(OpenGLPanel_MouseDoubleClick);

                    // Setting Parent adds the panel to parentForm's controls before the window
                    // handle is read below.
                    Parent = parentForm;
                    CreateParams.Style = (int)(WindowStyles.WS_CLIPCHILDREN |
                                                WindowStyles.WS_CLIPSIBLINGS |
                                                WindowStyles.WS_CHILD |
                                                WindowStyles.WS_VISIBLE);
                    IntPtr ipParent = parentForm.Handle;
                    CreateParams.Parent = ipParent;
                    // Reading Handle creates the window if it does not exist yet, which GetDC
                    // needs.
                    IntPtr ipHandle = Handle;
                    m_hdc = OpenGLInterface.GetDC((HWND__*)ipHandle.ToPointer());
                    // Pixel format, context, projection and GL state are only set up when a device
                    // context was obtained.
                    if (m_hdc != null)
                    {
                        MySetPixelFormat(m_hdc);
                        // Projection of one GL unit per pixel with the origin at the bottom-left
                        // corner; the mouse handlers flip window y with Height - y to match it.
                        ReSizeGLScene(l_iWidth, l_iHeight);

                        InititializeOpenGL(0.5f, 0.5f, 0.5f, 0.5f);
                    }

                    // wglUseFontBitmaps creates its lists in the current context, so the font is
                    // built after MySetPixelFormat has made the context current.
                    BuildFont();

                    m_bMouseClickedDown = false;
                    m_bMouseRightDown = false;
                    m_bMouseLeftDown = false;
                    m_bFoundOnMouseDown = false;

                    // The list and its lock are created here; every locking method assumes both
                    // exist.
                    m_PanelNodeList = new List<ElriRenNode>();
                    m_PanelNodeListLock = new object();

                    // 256 bytes from the C runtime's malloc, released with free in MyDispose;
                    // StringToConstChar writes into it.
                    m_aConstCharPtrArray = (sbyte*)OpenGLInterface.malloc((System.IntPtr)256);

                    // Message position starts 40 units left of the horizontal centre, at mid
                    // height; for an 800 x 600 panel that is (360, 300).
                    m_fMessageXOffset = (float)(((float)Width / 2.0) - 40.0);
                    m_fMessageYOffset = (float)(((float)Height / 2.0));

                    m_bAllowClick = true;
                    m_LastKeyPressed = System.Windows.Forms.Keys.None;
                    m_bClearScreenSorted = false;

                    // Line width 2 applies to the pairing lines and selection circles drawn later.
                    OpenGLInterface.glLineWidth(2.0f);

                    bInitialized = true;
                }
            }
            finally
            {
                // bInitialized is only true when every step above finished, so the disposal runs
                // only when construction threw.
                if (!bInitialized)
                    base.Dispose(true);
            }
        } //end OpenGLPanel()

        /// <summary>
        /// Captures the panel's front buffer, the frame last shown by SwapOpenGLBuffers, into a PNG
        /// under the user's Documents folder in
        /// RenviLio\ScreenShots\&lt;day&gt;-&lt;month&gt;-&lt;year&gt;\&lt;hour&gt;-&lt;minute&gt;-&lt;second&gt;.png,
        /// then reports success or failure in a message box. Missing folders are created; a second
        /// capture within the same second replaces the first, since File.Create overwrites an
        /// existing file.
        /// </summary>
        public unsafe void ScreenShot()
        {
            string screenshot_path = null;
            Bitmap bm = null;
            screenshot_path = null;
            string filename = string.Empty;
            System.Drawing.Imaging.BitmapData bd = null;

            try
            {
                screenshot_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                screenshot_path = string.Format("{0}\\RenviLio\\ScreenShots", screenshot_path);

                if (!Directory.Exists(screenshot_path))
                {
                    Directory.CreateDirectory(screenshot_path);
                }

                // Date parts are not zero-padded, so single-digit days and months give one-digit
                // folder name parts.
                screenshot_path = string.Format("{0}\\{1}-{2}-{3}", screenshot_path, DateTime.Today.Day.ToString(), DateTime.Today.Month.ToString(), DateTime.Today.Year.ToString());

                if (!Directory.Exists(screenshot_path))
                {
                    Directory.CreateDirectory(screenshot_path);
                }

                // 24 bits per pixel matches the GL_BGR_EXT, GL_UNSIGNED_BYTE read below, because
                // GDI+ stores this format as blue, green, red bytes.
                bm = new System.Drawing.Bitmap(this.Width, this.Height, PixelFormat.Format24bppRgb);
                System.Drawing.Rectangle r = new System.Drawing.Rectangle(0, 0, this.Width, this.Height);
                // GDI+ pads each row to a multiple of 4 bytes and GL's default pack alignment is
                // also 4, so the rows line up for any width: an 801-pixel row is 2403 bytes,
                // padded to 2404 in both.
                bd = bm.LockBits(r, System.Drawing.Imaging.ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                OpenGLInterface.glReadBuffer((UInt32)GLConstants.GL_FRONT);
                System.IntPtr ipBuffer = bd.Scan0;

                // GL returns rows starting from the bottom of the window, so the bitmap is upside
                // down until the flip below.
                OpenGLInterface.glReadPixels(0, 0, this.Width, this.Height, (UInt32)GLConstants.GL_BGR_EXT, (UInt32)GLConstants.GL_UNSIGNED_BYTE, ipBuffer.ToPointer());

                bm.UnlockBits(bd);
                filename = string.Format("{0}-{1}-{2}.png", DateTime.Now.Hour.ToString(), DateTime.Now.Minute.ToString(), DateTime.Now.Second.ToString());
                screenshot_path = string.Format("{0}\\{1}", screenshot_path, filename);
                // Rotating 180 degrees and then mirroring left to right amounts to a vertical flip
                // only, which puts the bottom-first rows back in top-down order.
                bm.RotateFlip(RotateFlipType.Rotate180FlipX);
                // Saved through a FileStream, so the path is opened like the folders above.
                using (FileStream fs = File.Create(screenshot_path))
                    bm.Save(fs, System.Drawing.Imaging.ImageFormat.Png);

                MessageBox.Show(string.Format("Screen capture saved to {0}", screenshot_path), string.Format("Screen Capture Saved!"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception oEx)
            {
                Exception ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("ScreenShot()"), FrmMessageWindow.messageType.EXCEPTION);

                MessageBox.Show(string.Format("Screen capture failed!"), string.Format("Screen Capture Failed!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The bitmap is disposed on every path; the file stream is closed by its own using
                // block.
                if (bm != null)
                    bm.Dispose();
            }
        }//End ScreenShot()
        
        /// <summary>
        /// Removes the first entry, scanning from the end, whose MAC address equals l_Node's; the
        /// entry need not be the same object. Returns true when one was removed, false otherwise or
        /// when the scan throws.
        /// </summary>
        public Boolean RemoveNode(ElriRenNode l_Node)
        {
            Int32 i = 0;
            ElriRenNode ThisNode = null;
            Boolean bRemoved = false;
            Exception ex = null;

            try
            {
                Monitor.Enter(m_PanelNodeListLock);

                for (i = (m_PanelNodeList.Count - 1); i >= 0; i--)
                {
                    ThisNode = m_PanelNodeList[i];
                    if (l_Node.OperatingMacAddress.Equals(ThisNode.OperatingMacAddress))
                    {
                        m_PanelNodeList.RemoveAt(i);
                        bRemoved = true;
                        break;
                    }
                    else
                        continue;
                }//endfor

            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("RemoveNode()"), FrmMessageWindow.messageType.EXCEPTION);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally

            return bRemoved;
        } //end RemoveNode()

        /// <summary>
        /// Draws one frame into the back buffer: clears it, draws a line for every visible pair,
        /// then draws each visible node's icon and text. Lines go first so the icons cover their
        /// ends. SwapOpenGLBuffers then shows the frame.
        /// </summary>
        public void Render()
        {
            ElriRenNode Node = null;
            ElriRenNode TestNode = null;
            Int32 i = 0, j = 0;
            Exception ex = null;
            Node = null;
            TestNode = null;

            i = 0;
            j = 0;

            try
            {
                // Cleared to the colour set in InititializeOpenGL; the clear runs before the lock
                // is taken, so it does not wait on other list users.
                OpenGLInterface.glClear((UInt32)ClearBufferMask.GL_COLOR_BUFFER_BIT);

                Monitor.Enter(m_PanelNodeListLock);

                if (m_PanelNodeList != null)
                {
                    for (i = (m_PanelNodeList.Count - 1); i >= 0; i--)
                    {
                        Node = m_PanelNodeList[i];

                        if (Node.IsVisible == false)
                            continue;

                        // Looks for nodes whose m_NVPairedTo holds Node's MAC as a dash-separated
                        // hex string. A pairing in OpenGLPanel_MouseUp sets both sides, so such a
                        // pair is drawn from each end.
                        for (j = (m_PanelNodeList.Count - 1); j >= 0; j--)
                        {
                            TestNode = m_PanelNodeList[j];
                            if (Node.OperatingMacAddress.GetHexString(true, '-') == TestNode.m_NVPairedTo.m_sParamValue)
                            {
                                // A line is drawn only when both ends are visible; Node's own
                                // visibility was checked above.
                                if (TestNode.IsVisible == true)
                                {
                                    OpenGLInterface.glEnable((UInt32)CapsFlag.GL_LINE_SMOOTH);
                                    OpenGLInterface.glEnable((UInt32)CapsFlag.GL_BLEND);

                                    // An antenna end draws a red line between points offset (60,
                                    // 70) from each icon's corner, an indicator or controller end
                                    // a green one offset (60, 60); for an antenna-indicator pair
                                    // both lines appear, 10 units apart, and other types draw
                                    // none.
                                    if (Node.NodeType == ElriRenNode.SLNodeType.ANTENNA)
                                    {
                                        OpenGLInterface.glColor3f(1.0f, 0.0f, 0.0f);
                                        OpenGLInterface.glBegin((uint)PrimitiveType.GL_LINES);
                                        OpenGLInterface.glVertex2f((float)(Node.XOffset + 60.0), (float)(Node.YOffset + 70.0));
                                        OpenGLInterface.glVertex2f((float)(TestNode.XOffset + 60.0), (float)(TestNode.YOffset + 70.0));
                                        OpenGLInterface.glEnd();
                                        OpenGLInterface.glColor3f(0.0f, 0.0f, 0.0f);
                                    }
                                    else if (Node.NodeType == ElriRenNode.SLNodeType.INDICATOR || Node.NodeType == ElriRenNode.SLNodeType.HMI_CONTROLLER)
                                    {
                                        OpenGLInterface.glColor3f(0.0f, 1.0f, 0.0f);
                                        OpenGLInterface.glBegin((uint)PrimitiveType.GL_LINES);
                                        OpenGLInterface.glVertex2f((float)(Node.XOffset + 60.0), (float)(Node.YOffset + 60.0));
                                        OpenGLInterface.glVertex2f((float)(TestNode.XOffset + 60.0), (float)(TestNode.YOffset + 60.0));
                                        OpenGLInterface.glEnd();
                                        OpenGLInterface.glColor3f(0.0f, 0.0f, 0.0f);
                                    }

                                    OpenGLInterface.glDisable((UInt32)CapsFlag.GL_LINE_SMOOTH);
                                    OpenGLInterface.glDisable((UInt32)CapsFlag.GL_BLEND);
                                }

                                continue;
                            }
                        }

                        continue;
                    }//endfor

                    // Drawn in list order, so later nodes cover earlier ones, the reverse of the
                    // hit-test order in the mouse handlers.
                    for (i = 0; i < m_PanelNodeList.Count; i++)
                    {
                        Node = m_PanelNodeList[i];

                        if (Node.IsVisible == false)
                            continue;

                        RenderIcon(Node);
                        RenderText(Node);
                    }//endfor
                }
            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("Render()"), FrmMessageWindow.messageType.EXCEPTION);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally
        } //end Render()
        
        /// <summary>
        /// Maps GL coordinates one-to-one onto window pixels with the origin at the bottom-left
        /// corner, so GL y counts up from the bottom edge. Leaves the projection matrix selected.
        /// </summary>
        public void ReSizeGLScene(Int32 l_iWidth, Int32 l_iHeight)
        {
            // A zero height is raised to 1 so the viewport and projection never have zero height.
            if (l_iHeight == 0)
            {
                l_iHeight = 1;
            }

            OpenGLInterface.glViewport(0, 0, l_iWidth, l_iHeight);
            OpenGLInterface.glMatrixMode((UInt32)GLConstants.GL_PROJECTION);	    // Select The Projection Matrix
            OpenGLInterface.glLoadIdentity();	    // Reset The Projection Matrix

            OpenGLInterface.glOrtho(0, (float)l_iWidth, 0, (float)l_iHeight, -1, 1);
        } //end ReSizeGLScene()

        /// <summary>
        /// Gives every node whose ScreenSorted flag is clear a random position and marks it sorted
        /// and visible; nodes already sorted keep their places.
        /// </summary>
        public void SortNodes()
        {
            Int32 i = 0;
            ElriRenNode ThisNode = null;
            Int32 iXOffset = 0, iYOffset = 0;
            Random RandomIcon = null;
            Exception ex = null;
            ThisNode = null;

            try
            {
                iXOffset = 0;
                i = 0;
                RandomIcon = new Random();

                Monitor.Enter(m_PanelNodeListLock);

                // Clearing every ScreenSorted flag makes the loop below place all nodes again, not
                // only the new ones.
                if (m_bClearScreenSorted == true)
                {
                    for (i = (m_PanelNodeList.Count - 1); i >= 0; i--)
                    {
                        ThisNode = m_PanelNodeList[i];
                        ThisNode.ScreenSorted = false;
                    }//endfor

                    m_bClearScreenSorted = false;
                }

                for (i = (m_PanelNodeList.Count - 1); i >= 0; i--)
                {
                    ThisNode = m_PanelNodeList[i];
                    if (ThisNode.ScreenSorted == false)
                    {
                        // Hidden and shown again inside the same lock, so Render never sees the
                        // node in its hidden state.
                        ThisNode.IsVisible = false;

                        // Next's upper bound is exclusive, so X lies in [20, Width - 200) and Y in
                        // [100, Height - 200), leaving room for the 128-unit icon and the text
                        // under it. A panel under 220 wide or 300 high makes Next throw; the catch
                        // logs it and the nodes not yet reached stay unplaced.
                        iXOffset = RandomIcon.Next(20, (Width - 200));
                        ThisNode.XOffset = iXOffset;

                        iYOffset = RandomIcon.Next(100, (Height - 200));
                        ThisNode.YOffset = iYOffset;

                        ThisNode.ScreenSorted = true;
                        ThisNode.IsVisible = true;
                    }
                }//endfor
            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("SortNodes()"), FrmMessageWindow.messageType.EXCEPTION);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally
        } //end SortNodes()

        /// <summary>
        /// The pixel format is double-buffered, so nothing Render draws appears until the back
        /// buffer is swapped here.
        /// </summary>
        public void SwapOpenGLBuffers()
        {
            unsafe
            {
                OpenGLInterface.SwapBuffers(m_hdc);
            }
        } //end SwapOpenGLBuffers()

        /// <summary>
        /// Removes panel nodes whose MAC address is absent from l_Nodes. It neither adds nor
        /// refreshes nodes; AddNode does that.
        /// </summary>
        public void UpdateNodes(List<ElriRenNode> l_Nodes)
        {
            Boolean bFound = false;
            Int32 i = 0, j = 0;
            ElriRenNode panelNode = null;
            ElriRenNode listNode = null;
            Exception ex = null;
            panelNode = null;
            listNode = null;
            i = 0;
            j = 0;
            bFound = false;

            try
            {
                Monitor.Enter(m_PanelNodeListLock);

                for (i = 0; i < m_PanelNodeList.Count; i++)
                {
                    panelNode = m_PanelNodeList[i];

                    bFound = false;
                    for (j = 0; j < l_Nodes.Count; j++)
                    {
                        listNode = l_Nodes[j];

                        if (panelNode.OperatingMacAddress.Equals(listNode.OperatingMacAddress))
                        {
                            bFound = true;
                            break;
                        }
                        else
                            continue;
                    }

                    if (bFound == false)
                    {
                        m_PanelNodeList.RemoveAt(i);
                        // Steps back so the node that moved into slot i is checked: for [A, B, C]
                        // and l_Nodes [A, C], B is removed at i = 1, i drops to 0, and the loop
                        // goes on to C at 1.
                        --i;
                    }
                }

            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("UpdateNodes()"), FrmMessageWindow.messageType.EXCEPTION);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally
        } //end UpdateNodes()

        #endregion

        #region Event(s) Invokers

        /// <summary>
        /// The event is copied into a local first, so a handler removed between the null test and
        /// the call cannot leave a null delegate to invoke.
        /// </summary>
        private void OnNVParamChanged()
        {
            EventArgs e = null;
            NVParamChangeOccurredEventHandler Handler = null;

            e = new EventArgs();
            Handler = NVParamChanged;
            if (Handler != null)
                Handler(this, e);
        }

        private void OnNodeDoubleClicked(ElriRenNode l_ClickedNode, Int32 l_iMouseX, Int32 l_iMouseY)
        {
            EventArgs e = null;
            NodeDoubleClickedEventHandler Handler = null;

            e = new EventArgs();
            Handler = NodeDoubleClicked;
            if (Handler != null)
                Handler(this, e, l_ClickedNode, l_iMouseX, l_iMouseY);
        }

        /// <summary>
        /// Passes null as EventArgs along with the key last pressed, so handlers can tell a click
        /// with a held key from a plain one.
        /// </summary>
        private void OnNodeSingleClicked(ElriRenNode l_ClickedNode, Int32 l_iMouseX, Int32 l_iMouseY)
        {
            NodeSingleClickedEventHandler Handler = NodeSingleClicked;

            if (Handler != null)
                Handler(this, null, l_ClickedNode, m_LastKeyPressed, l_iMouseX, l_iMouseY);
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Frees the text buffer, makes no context current, deletes the GL context, releases the
        /// device context and destroys the window. Dispose(true) calls it before the base class
        /// disposal.
        /// </summary>
        private unsafe void MyDispose()
        {
            OpenGLInterface.free((System.IntPtr)m_aConstCharPtrArray);
            OpenGLInterface.wglMakeCurrent(0, 0);
            OpenGLInterface.wglDeleteContext(m_hglrc);
            IntPtr ipHandle = Handle;
            // ReleaseDC pairs with the GetDC call in the constructor.
            OpenGLInterface.ReleaseDC((HWND__*)ipHandle.ToPointer(), m_hdc);
            DestroyHandle();
        } //end MyDispose

        /// <summary>
        /// Draws a green circle of radius 70 around (x, y) through 50 points. With l_bBrokenLine,
        /// GL_LINES joins the points in pairs, giving 25 dashes with gaps; otherwise GL_LINE_LOOP
        /// closes a solid ring. Leaves the colour white and smoothing and blending off.
        /// </summary>
        private void DrawCircle(float x, float y, bool l_bBrokenLine)
        {
            double angle = 0.0f;
            UInt16 i = 0;
            angle = 0.0f;

            OpenGLInterface.glColor3f(0.0f, 1.0f, 0.0f);
            
            OpenGLInterface.glEnable((uint)CapsFlag.GL_LINE_SMOOTH);
            OpenGLInterface.glEnable((uint)CapsFlag.GL_BLEND);

            if (l_bBrokenLine)
                OpenGLInterface.glBegin((uint)PrimitiveType.GL_LINES);
            else
                OpenGLInterface.glBegin((uint)PrimitiveType.GL_LINE_LOOP);

	        i = 0;
            while (i < 50)
	        {
		        // The angle is advanced before each point, so the 50 points run from 0.12566 to
		        // 6.283, the last one landing back on the start angle.
		        angle += 0.12566;//(2 * PI) / 50
		        OpenGLInterface.glVertex2f((float)(x+(float)(System.Math.Cos(angle)*70)), (float)((y+(float)(System.Math.Sin(angle)*70))));

                ++i;
	        }//endwhile

	        OpenGLInterface.glEnd();
            OpenGLInterface.glColor3f(1.0f, 1.0f, 1.0f);

            OpenGLInterface.glDisable((uint)CapsFlag.GL_LINE_SMOOTH);
            OpenGLInterface.glDisable((uint)CapsFlag.GL_BLEND);
        } //end DrawCircle

        /// <summary>
        /// Makes 96 display lists from m_iFontBase, one bitmap glyph each for the characters 32 to
        /// 127, so RenderText can call a string's bytes as list numbers; KillFont deletes them. The
        /// font is only needed while the glyphs are made, so the old one goes back in afterwards.
        /// </summary>
        private unsafe void BuildFont()
        {
            // glGenLists returns consecutive names, so the glyph for a character is found by
            // adding its offset from 32 to this base.
            m_iFontBase = OpenGLInterface.glGenLists(96);

            // The negative height asks for a character height of 12 units rather than a cell
            // height; the face is bold Courier New.
            m_Font = OpenGLInterface.CreateFont(-12, 0, 0, 0, (Int32)FontConstants.FW_BOLD, 0, 0, 0,
                                                (UInt32)FontConstants.ANSI_CHARSET,
                                                (UInt32)FontConstants.OUT_TT_PRECIS,
                                                (UInt32)FontConstants.CLIP_DEFAULT_PRECIS,
                                                (UInt32)FontConstants.ANTIALIASED_QUALITY,
                                                (UInt32)(FontConstants.FF_DONTCARE | FontConstants.DEFAULT_PITCH),
                                                "Courier New");

            m_Oldfont = (HFONT__*)OpenGLInterface.SelectObject(m_hdc, m_Font);
            OpenGLInterface.wglUseFontBitmaps(m_hdc, 32, 96, m_iFontBase);
            OpenGLInterface.SelectObject(m_hdc, m_Oldfont);
            OpenGLInterface.DeleteObject(m_Font);
        } //end BuildFont

        /// <summary>
        /// Deletes the 96 glyph lists made by BuildFont; RenderText draws nothing useful once they
        /// are gone.
        /// </summary>
        private void KillFont()
        {
            OpenGLInterface.glDeleteLists(m_iFontBase, 96);
        }

        /// <summary>
        /// Runs for left and right presses: clears move and pairing selection on every node,
        /// hit-tests from the end of the list, and starts a move (left) or a pairing drag (right)
        /// on the node found. A press over empty space only leaves every node deselected.
        /// </summary>
        private void MouseDownWorker(Int32 l_iMouseX, Int32 l_iMouseY)
        {
            ElriRenNode SelectedNode = null;
            Int32 i = 0;
            ElriRenNode ThisNode = null;
            Exception ex = null;
            i = 0;
            SelectedNode = null;
            ThisNode = null;

            try
            {
                Monitor.Enter(m_PanelNodeListLock);

                if (m_PanelNodeList != null)
                {
                    m_bFoundOnMouseDown = false;
                    i = (m_PanelNodeList.Count - 1);
                    while (i >= 0)
                    {
                        ThisNode = m_PanelNodeList[i];

                        ThisNode.DisablePairingSelect();
                        ThisNode.DisableMoveSelect();

                        // Hit tests use GL coordinates: window y runs down from the top and GL y
                        // up from the bottom, so a press at y = 100 in a 600-high panel is tested
                        // at 500.
                        if (m_bFoundOnMouseDown == false && ThisNode.CheckClick(m_iMouseCurrentX, (Height - m_iMouseCurrentY)) == true)
                        {
                            SelectedNode = m_PanelNodeList[i];
                            m_bFoundOnMouseDown = true;
                        }

                        --i;
                    }//endwhile

                    if (SelectedNode != null)
                    {
                        if (m_bMouseLeftDown)
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Hand;

                            SelectedNode.EnableMoveSelect();
                            m_SelectedNode = SelectedNode;
                            // Raised while the lock is still held; Monitor is re-entrant, so a
                            // handler on this thread can call the panel's locking methods without
                            // blocking.
                            OnNodeSingleClicked(SelectedNode, l_iMouseX, l_iMouseY);
                        }
                        else if (m_bMouseRightDown)
                        {
                            // Only these three types take part in pairing; a right press on any
                            // other node ends the gesture at once by clearing the drag flags, so
                            // MouseMove and MouseUp then ignore it.
                            if (SelectedNode.NodeType == ElriRenNode.SLNodeType.ANTENNA || 
                                SelectedNode.NodeType == ElriRenNode.SLNodeType.INDICATOR ||
                                SelectedNode.NodeType == ElriRenNode.SLNodeType.HMI_CONTROLLER)
                            {
                                this.Cursor = System.Windows.Forms.Cursors.Arrow;

                                SelectedNode.EnablePairingSelect();
                                // The loose end of the pairing line starts at the cursor, in GL
                                // coordinates; MouseMove keeps it under the cursor.
                                SelectedNode.XPairingOffset = (float)m_iMouseCurrentX;
                                SelectedNode.YPairingOffset = (float)((float)Height - (float)m_iMouseCurrentY);

                                m_FirstPairingNode = SelectedNode;
                            }
                            else 
                            {
                                m_bMouseClickedDown = false;
                                m_bMouseRightDown = false;
                            }
                        }
                    }

                }
            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("MouseDownWorker()"), FrmMessageWindow.messageType.EXCEPTION);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally
        }

        /// <summary>
        /// Sets a double-buffered RGBA format with 24 colour bits on the panel's device context,
        /// then creates the GL context into m_hglrc and makes it current, so the GL calls that
        /// follow on this thread draw into the panel. Stops at the first step that fails and
        /// returns false; m_hglrc stays null when no context was made.
        /// </summary>
        private unsafe Boolean MySetPixelFormat(HDC__* l_hdc)
        {
            PIXELFORMATDESCRIPTOR pfd = new PIXELFORMATDESCRIPTOR();
            Int32 iPixelFormat = 0;

            pfd.nSize = (UInt16)sizeof(PIXELFORMATDESCRIPTOR);
            pfd.nVersion = 1;
            pfd.dwFlags = (UInt32)(PixelFormatConstants.PFD_DRAW_TO_WINDOW |
                                   PixelFormatConstants.PFD_SUPPORT_OPENGL |
                                   PixelFormatConstants.PFD_DOUBLEBUFFER);
            pfd.iPixelType = (Byte)PixelFormatConstants.PFD_TYPE_RGBA;
            // Fields not set here stay 0, so no depth or stencil bits are requested for this flat
            // 2-D drawing.
            pfd.cColorBits = 24;
            pfd.iLayerType = (Byte)PixelFormatConstants.PFD_MAIN_PLANE;

            // ChoosePixelFormat returns the closest format the driver offers, which need not match
            // the request exactly; 0 means no format was found.
            iPixelFormat = OpenGLInterface.ChoosePixelFormat(l_hdc, &pfd);
            if (iPixelFormat == 0 || OpenGLInterface.SetPixelFormat(l_hdc, iPixelFormat, &pfd) == 0)
            {
                FrmMessageWindow.WriteLine(string.Format("Could not set a pixel format."), string.Format("MySetPixelFormat()"), FrmMessageWindow.messageType.FAULT);
                return false;
            }

            m_hglrc = OpenGLInterface.wglCreateContext(l_hdc);
            // m_hglrc is kept even when wglMakeCurrent fails, so MyDispose still deletes the
            // context.
            if (m_hglrc == null || OpenGLInterface.wglMakeCurrent(l_hdc, m_hglrc) == 0)
            {
                FrmMessageWindow.WriteLine(string.Format("Could not create the OpenGL context."), string.Format("MySetPixelFormat()"), FrmMessageWindow.messageType.FAULT);
                return false;
            }

            return true;
        } //end MySetPixelFormat

        /// <summary>
        /// Holding a key repeats KeyDown with the same code; the panel only receives keys while it
        /// has focus, which the mouse handlers give it.
        /// </summary>
        private void OpenGLPanel_KeyDown(object l_Sender, KeyEventArgs l_EventArgs)
        {
            m_LastKeyPressed = l_EventArgs.KeyCode;
        }

        /// <summary>
        /// Any key release clears the stored key, even while another key is still held.
        /// </summary>
        private void OpenGLPanel_KeyUp(object l_Sender, KeyEventArgs l_EventArgs)
        {
            m_LastKeyPressed = System.Windows.Forms.Keys.None;
        }
        
        /// <summary>
        /// Handles a left double-click while no right drag runs: clears MoveSelect on every node,
        /// hit-tests from the end and raises NodeDoubleClicked for the top node under the cursor.
        /// The drag flags are left alone.
        /// </summary>
        private void OpenGLPanel_MouseDoubleClick(object l_Sender, MouseEventArgs l_EventArgs)
        {
            Int32 i = 0;
            ElriRenNode ThisNode = null;
            ElriRenNode SelectedNode = null;
            Exception ex = null;
            i = 0;
            ThisNode = null;
            SelectedNode = null;

            try
            {
                Monitor.Enter(m_PanelNodeListLock);
                if (m_bAllowClick == true && (l_EventArgs.Button == MouseButtons.Left && m_bMouseRightDown == false))
                {
                    Focus();

                    m_iMouseCurrentX = (UInt32)l_EventArgs.X;
                    m_iMouseCurrentY = (UInt32)l_EventArgs.Y;

                    m_iMouseLastX = (UInt32)l_EventArgs.X;
                    m_iMouseLastY = (UInt32)l_EventArgs.Y;

                    if (m_PanelNodeList != null)
                    {
                        for (i = (m_PanelNodeList.Count - 1); i >= 0; i--)
                        {
                            ThisNode = m_PanelNodeList[i];

                            // Clearing MoveSelect stops the drag begun by the double click's
                            // second press from moving the node.
                            ThisNode.DisableMoveSelect();

                            if (SelectedNode == null && ThisNode.CheckClick(m_iMouseCurrentX, (Height - m_iMouseCurrentY)) == true)
                            {
                                SelectedNode = m_PanelNodeList[i];
                            }
                        }

                        if (SelectedNode != null)
                            OnNodeDoubleClicked(SelectedNode, l_EventArgs.X, l_EventArgs.Y);
                    }
                }
            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("OpenGLPanel_MouseDoubleClick()"), FrmMessageWindow.messageType.EXCEPTION);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally
        } //end OpenGLPanel_MouseDoubleClick

        /// <summary>
        /// Starts a drag for the left or right button when clicks are allowed and no drag is
        /// running; any other button only focuses the panel and resets the stored positions and
        /// pairing nodes.
        /// </summary>
        private void OpenGLPanel_MouseDown(object l_Sender, MouseEventArgs l_EventArgs)
        {
            if (m_bAllowClick == true && m_bMouseClickedDown == false)
            {
                // Focus lets the key handlers record keys held during later clicks.
                Focus();

                m_iMouseCurrentX = (UInt32)l_EventArgs.X;
                m_iMouseCurrentY = (UInt32)l_EventArgs.Y;

                m_iMouseLastX = (UInt32)l_EventArgs.X;
                m_iMouseLastY = (UInt32)l_EventArgs.Y;

                m_LastPairingNode = null;
                m_FirstPairingNode = null;

                if (l_EventArgs.Button == MouseButtons.Left)
                {
                    m_bMouseClickedDown = true;
                    m_bMouseLeftDown = true;
                    MouseDownWorker(l_EventArgs.X, l_EventArgs.Y);
                    // MouseMove is only attached for the length of a drag; OpenGLPanel_MouseUp and
                    // ClearUserActions detach it.
                    MouseMove += new MouseEventHandler(OpenGLPanel_MouseMove);
                }
                else if (l_EventArgs.Button == MouseButtons.Right)
                {
                    m_bMouseClickedDown = true;
                    m_bMouseRightDown = true;
                    MouseDownWorker(l_EventArgs.X, l_EventArgs.Y);
                    MouseMove += new MouseEventHandler(OpenGLPanel_MouseMove);
                }
            }
        }
        
        /// <summary>
        /// Acts only while a drag is active. A left drag moves m_SelectedNode by the distance since
        /// the last move; a right drag moves the loose end of the pairing line, finds the node
        /// under the cursor and sets the cursor to show whether that pair would be accepted.
        /// </summary>
        private void OpenGLPanel_MouseMove(object l_Sender, MouseEventArgs l_EventArgs)
        {
            Int32 i = 0;
            ElriRenNode SelectedNode = null;
            ElriRenNode TargetNode = null;
            Exception ex = null;
            i = 0;
            SelectedNode = null;

            try
            {
                Monitor.Enter(m_PanelNodeListLock);

                if (m_bAllowClick == true && m_bMouseClickedDown == true)
                {
                    m_iMouseCurrentX = (UInt32)l_EventArgs.X;
                    m_iMouseCurrentY = (UInt32)l_EventArgs.Y;

                    // The cast above turns a negative position, which can arrive while the mouse
                    // is captured outside the panel, into a huge unsigned value; these checks put
                    // it back to 0.
                    if (l_EventArgs.X < 0)
                        m_iMouseCurrentX = 0;

                    if (l_EventArgs.Y < 0)
                        m_iMouseCurrentY = 0;

                    if (m_bMouseLeftDown == true)
                    {
                        m_iMouseDiffX = (float)((float)m_iMouseCurrentX - (float)m_iMouseLastX);
                        m_iMouseDiffY = (float)((float)m_iMouseCurrentY - (float)m_iMouseLastY);
                        if (m_SelectedNode != null)
                        {
                            if (m_SelectedNode.MoveSelect == true)
                            {
                                m_SelectedNode.XOffset = (float)(m_SelectedNode.XOffset + m_iMouseDiffX);
                                // GL y runs the other way, so the window y distance is subtracted:
                                // dragging 10 pixels down gives m_iMouseDiffY = 10 and lowers
                                // YOffset by 10.
                                m_SelectedNode.YOffset = (float)(m_SelectedNode.YOffset - m_iMouseDiffY);
                            }
                        }
                    }
                    else if (m_bMouseRightDown == true)
                    {
                        if (m_FirstPairingNode != null)
                        {
                            if (m_FirstPairingNode.PairingSelect == true)
                            {
                                m_FirstPairingNode.XPairingOffset = (float)m_iMouseCurrentX;
                                m_FirstPairingNode.YPairingOffset = (float)((float)Height - (float)m_iMouseCurrentY);
                            }
                        }

                        m_LastPairingNode = null;
                        // Each move clears PairingTarget on every node and marks only the top node
                        // under the cursor, so the highlight follows the cursor; the start node
                        // itself can be found here.
                        for (i = (m_PanelNodeList.Count - 1); i >= 0; i--)
                        {
                            SelectedNode = m_PanelNodeList[i];
                            SelectedNode.DisablePairingTarget();
                            if (TargetNode == null && SelectedNode.CheckClick(m_iMouseCurrentX, (Height - m_iMouseCurrentY)) == true)
                            {
                                TargetNode = SelectedNode;
                                m_LastPairingNode = SelectedNode;
                            }
                        }

                        if (TargetNode != null && m_FirstPairingNode != null)
                        {
                            // Accepted pairs are antenna with indicator and antenna with HMI
                            // controller, in either direction, the same list OpenGLPanel_MouseUp
                            // checks. Hovering over the start node shows the No cursor, since no
                            // type pairs with itself.
                            if ((m_FirstPairingNode.NodeType == ElriRenNode.SLNodeType.ANTENNA && m_LastPairingNode.NodeType == ElriRenNode.SLNodeType.INDICATOR) ||
                                (m_FirstPairingNode.NodeType == ElriRenNode.SLNodeType.INDICATOR && m_LastPairingNode.NodeType == ElriRenNode.SLNodeType.ANTENNA) ||
                                (m_FirstPairingNode.NodeType == ElriRenNode.SLNodeType.ANTENNA && m_LastPairingNode.NodeType == ElriRenNode.SLNodeType.HMI_CONTROLLER) ||
                                (m_FirstPairingNode.NodeType == ElriRenNode.SLNodeType.HMI_CONTROLLER && m_LastPairingNode.NodeType == ElriRenNode.SLNodeType.ANTENNA))
                            {
                                this.Cursor = System.Windows.Forms.Cursors.Hand;
                                TargetNode.EnablePairingTarget();
                            }
                            else
                            {
                                this.Cursor = System.Windows.Forms.Cursors.No;
                            }
                        }
                        else
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Arrow;
                        }
                    }

                    m_iMouseLastX = m_iMouseCurrentX;
                    m_iMouseLastY = m_iMouseCurrentY;
                }
            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("OpenGLPanel_MouseMove()"), FrmMessageWindow.messageType.EXCEPTION);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally
        } //end OpenGLPanel_MouseMove()

        /// <summary>
        /// Ends the drag only when the released button is the one that started it. Releasing the
        /// right button over an accepted partner pairs the two nodes; over no node it unpairs the
        /// start node; over a node of a wrong type, the start node included, it only clears the
        /// selection flags.
        /// </summary>
        private void OpenGLPanel_MouseUp(object l_Sender, MouseEventArgs l_EventArgs)
        {
            Int32 i = 0;
            ElriRenNode Node = null;
            Exception ex = null;
            Node = null;
            i = 0;

            try
            {
                Monitor.Enter(m_PanelNodeListLock);

                if (m_bAllowClick == true && m_bMouseClickedDown == true)
                {
                    if (m_bMouseLeftDown == true)
                    {
                        // A release of the other button is ignored, so the drag goes on until its
                        // own button comes up.
                        if ((l_EventArgs.Button == MouseButtons.Left))
                        {
                            m_bMouseClickedDown = false;
                            m_bMouseLeftDown = false;

                            this.Cursor = System.Windows.Forms.Cursors.Arrow;

                            this.MouseMove -= new MouseEventHandler(OpenGLPanel_MouseMove);
                        }
                    }
                    else if (m_bMouseRightDown == true)
                    {
                        if ((l_EventArgs.Button == MouseButtons.Right))
                        {
                            m_bMouseClickedDown = false;
                            m_bMouseRightDown = false;

                            this.Cursor = System.Windows.Forms.Cursors.Arrow;

                            this.MouseMove -= new MouseEventHandler(OpenGLPanel_MouseMove);

                            if (m_LastPairingNode != null && m_FirstPairingNode != null)
                            {
                                m_FirstPairingNode.DisablePairingSelect();
                                m_FirstPairingNode.DisablePairingTarget();

                                m_LastPairingNode.DisablePairingSelect();
                                m_LastPairingNode.DisablePairingTarget();

                                if ((m_FirstPairingNode.NodeType == ElriRenNode.SLNodeType.ANTENNA && m_LastPairingNode.NodeType == ElriRenNode.SLNodeType.INDICATOR) ||
                                    (m_FirstPairingNode.NodeType == ElriRenNode.SLNodeType.INDICATOR && m_LastPairingNode.NodeType == ElriRenNode.SLNodeType.ANTENNA) ||
                                    (m_FirstPairingNode.NodeType == ElriRenNode.SLNodeType.ANTENNA && m_LastPairingNode.NodeType == ElriRenNode.SLNodeType.HMI_CONTROLLER) ||
                                    (m_FirstPairingNode.NodeType == ElriRenNode.SLNodeType.HMI_CONTROLLER && m_LastPairingNode.NodeType == ElriRenNode.SLNodeType.ANTENNA))
                                {
                                    // Either node may already name a partner; that partner's
                                    // m_NVPairedTo is emptied and flagged. For an antenna paired
                                    // with indicator 1 and dragged to indicator 2, indicator 1
                                    // loses its link before the new pair is written.
                                    for (i = (m_PanelNodeList.Count - 1); i >= 0; i--)
                                    {
                                        Node = m_PanelNodeList[i];
                                        if ((Node.OperatingMacAddress.GetHexString(true, '-') == m_FirstPairingNode.m_NVPairedTo.m_sParamValue)
                                            || (Node.OperatingMacAddress.GetHexString(true, '-') == m_LastPairingNode.m_NVPairedTo.m_sParamValue))
                                        {
                                            Node.m_NVPairedTo.m_sParamValue = string.Empty;
                                            Node.m_NVPairedTo.m_bNVParamChanged = true;
                                        }
                                        else
                                            continue;
                                    }

                                    // Both sides name each other as dash-separated hex MAC
                                    // strings, the form Render compares when drawing pair lines.
                                    m_FirstPairingNode.m_NVPairedTo.m_sParamValue = m_LastPairingNode.OperatingMacAddress.GetHexString(true, '-');
                                    m_LastPairingNode.m_NVPairedTo.m_sParamValue = m_FirstPairingNode.OperatingMacAddress.GetHexString(true, '-');

                                    m_FirstPairingNode.m_NVPairedTo.m_bNVParamChanged = true;
                                    m_LastPairingNode.m_NVPairedTo.m_bNVParamChanged = true;

                                    // Raised once, after both nodes and any former partners are
                                    // updated and while the lock is held; handlers find the
                                    // affected parameters by their m_bNVParamChanged flags.
                                    OnNVParamChanged();

                                    if ((m_FirstPairingNode.NodeType == ElriRenNode.SLNodeType.ANTENNA) && (m_LastPairingNode.NodeType == ElriRenNode.SLNodeType.INDICATOR))
                                    {
                                        FrmMessageWindow.WriteLine(string.Format("Pairing an Antenna with an Indicator"), string.Format("OpenGLPanel_MouseUp"), FrmMessageWindow.messageType.INFO);
                                    }
                                    else if ((m_FirstPairingNode.NodeType == ElriRenNode.SLNodeType.INDICATOR) && (m_LastPairingNode.NodeType == ElriRenNode.SLNodeType.ANTENNA))
                                    {
                                        FrmMessageWindow.WriteLine(string.Format("Pairing an Indicator with an Antenna"), string.Format("OpenGLPanel_MouseUp()"), FrmMessageWindow.messageType.INFO);
                                    }
                                    else if ((m_FirstPairingNode.NodeType == ElriRenNode.SLNodeType.ANTENNA) && (m_LastPairingNode.NodeType == ElriRenNode.SLNodeType.HMI_CONTROLLER))
                                    {
                                        FrmMessageWindow.WriteLine(string.Format("Pairing an Antenna with a Controller"), string.Format("OpenGLPanel_MouseUp()"), FrmMessageWindow.messageType.INFO);
                                    }
                                    else if ((m_FirstPairingNode.NodeType == ElriRenNode.SLNodeType.HMI_CONTROLLER) && (m_LastPairingNode.NodeType == ElriRenNode.SLNodeType.ANTENNA))
                                    {
                                        FrmMessageWindow.WriteLine(string.Format("Pairing a Controller with an Antenna"), string.Format("OpenGLPanel_MouseUp()"), FrmMessageWindow.messageType.INFO);
                                    }
                                }
                            }
                            else if (m_FirstPairingNode != null)
                            {
                                m_FirstPairingNode.DisablePairingSelect();
                                m_FirstPairingNode.DisablePairingTarget();

                                // Dropping over empty space unpairs: the old partner's link and
                                // the start node's own link are both emptied and flagged as
                                // changed.
                                for (i = (m_PanelNodeList.Count - 1); i >= 0; i--)
                                {
                                    Node = m_PanelNodeList[i];
                                    if (Node.OperatingMacAddress.GetHexString(true, '-') == m_FirstPairingNode.m_NVPairedTo.m_sParamValue)
                                    {
                                        Node.m_NVPairedTo.m_sParamValue = string.Empty;
                                        Node.m_NVPairedTo.m_bNVParamChanged = true;
                                    }
                                    else
                                        continue;
                                }

                                m_FirstPairingNode.m_NVPairedTo.m_sParamValue = string.Empty;
                                m_FirstPairingNode.m_NVPairedTo.m_bNVParamChanged = true;

                                OnNVParamChanged();
                            }//endif
                        }//endif
                    }
                }//endif
            }
            catch (Exception oEx)
            {
                ex = oEx;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("OpenGLPanel_MouseUp()"), FrmMessageWindow.messageType.EXCEPTION);
            } //end try/catch
            finally
            {
                Monitor.Exit(m_PanelNodeListLock);
            } //end try/finally
        }

        /// <summary>
        /// Uploads one 128 x 128 RGB image, 49152 bytes at 3 per pixel with its first row drawn at
        /// the bottom, as a new linear-filtered texture and returns the texture's name.
        /// </summary>
        private unsafe UInt16 ProcessTexture(byte* l_pData)
        {
            UInt32 iTexture = 0;

            // The GL texture name is cast to UInt16 on return, so it only survives unchanged for
            // names up to 65535.
            OpenGLInterface.glGenTextures(1, &iTexture);
            OpenGLInterface.glBindTexture((UInt32)CapsFlag.GL_TEXTURE_2D, iTexture);

            // GL's default minification filter expects mipmaps; setting GL_LINEAR lets the single
            // uploaded level be sampled.
            OpenGLInterface.glTexParameteri((UInt32)CapsFlag.GL_TEXTURE_2D, (UInt32)GLConstants.GL_TEXTURE_MIN_FILTER, (Int32)GLConstants.GL_LINEAR);
            OpenGLInterface.glTexParameteri((UInt32)CapsFlag.GL_TEXTURE_2D, (UInt32)GLConstants.GL_TEXTURE_MAG_FILTER, (Int32)GLConstants.GL_LINEAR);

            OpenGLInterface.glTexImage2D((UInt32)CapsFlag.GL_TEXTURE_2D, 0, (Int32)GLConstants.GL_RGB, 128, 128, 0,
                                         (UInt32)GLConstants.GL_RGB, (UInt32)GLConstants.GL_UNSIGNED_BYTE, l_pData);

            return (UInt16)iTexture;
        } //end ProcessTexture

        /// <summary>
        /// Draws one node: its pairing line while a right-drag starts on it, a selection circle,
        /// then the icon in two passes through its mask. Leaves texturing off and the blend
        /// function as InititializeOpenGL set it.
        /// </summary>
        private void RenderIcon(ElriRenNode l_Node)
        {
            if (l_Node.PairingSelect == true)
            {
                OpenGLInterface.glEnable((uint)CapsFlag.GL_LINE_SMOOTH);
                OpenGLInterface.glEnable((uint)CapsFlag.GL_BLEND);

                // The pairing line is red from an indicator or controller and green from an
                // antenna; any other type keeps the current colour.
                if (l_Node.NodeType == ElriRenNode.SLNodeType.INDICATOR || l_Node.NodeType == ElriRenNode.SLNodeType.HMI_CONTROLLER)
                {
                    OpenGLInterface.glColor3f(1.0f, 0.0f, 0.0f);
                }
                else if (l_Node.NodeType == ElriRenNode.SLNodeType.ANTENNA)
                {
                    OpenGLInterface.glColor3f(0.0f, 1.0f, 0.0f);
                }

                OpenGLInterface.glBegin((uint)PrimitiveType.GL_LINES);
                OpenGLInterface.glVertex2f((float)(l_Node.XOffset + 60.0), (float)(l_Node.YOffset + 60.0));
                OpenGLInterface.glVertex2f(l_Node.XPairingOffset, l_Node.YPairingOffset);
                OpenGLInterface.glEnd();

                OpenGLInterface.glColor3f(1.0f, 1.0f, 1.0f);

                OpenGLInterface.glDisable((uint)CapsFlag.GL_LINE_SMOOTH);
                OpenGLInterface.glDisable((uint)CapsFlag.GL_BLEND);
            }

            // A solid circle marks a node being moved, a dashed one the start or target of a
            // pairing.
            if (l_Node.MoveSelect == true)
            {
                DrawCircle((float)(l_Node.XOffset + l_Node.XCircOffset), (float)(l_Node.YOffset + l_Node.YCircOffset),false);
            }
            else if (l_Node.PairingSelect == true || l_Node.PairingTarget == true)
            {
                DrawCircle((float)(l_Node.XOffset + l_Node.XCircOffset), (float)(l_Node.YOffset + l_Node.YCircOffset),true);
            }

            // White, because under the default texture environment the texture colours are
            // multiplied by the current colour.
            OpenGLInterface.glColor3f(1.0f, 1.0f, 1.0f);
 
            OpenGLInterface.glEnable((UInt32)CapsFlag.GL_TEXTURE_2D);
            OpenGLInterface.glEnable((UInt32)CapsFlag.GL_BLEND);

            // The first pass multiplies the framebuffer by the mask: white mask texels keep the
            // background, black ones turn it black where the icon will go.
            OpenGLInterface.glBlendFunc((UInt32)GLConstants.GL_DST_COLOR, (UInt32)GLConstants.GL_ZERO);

            OpenGLInterface.glBindTexture((UInt32)CapsFlag.GL_TEXTURE_2D, l_Node.MaskTextureID);
            OpenGLInterface.glBegin((UInt32)PrimitiveType.GL_QUADS);
            OpenGLInterface.glTexCoord2d(0, 0);
            OpenGLInterface.glVertex2d(l_Node.XOffset, l_Node.YOffset);

            OpenGLInterface.glTexCoord2d(1, 0);
            OpenGLInterface.glVertex2d((l_Node.XOffset+l_Node.Width), (l_Node.YOffset));

            OpenGLInterface.glTexCoord2d(1, 1);
            OpenGLInterface.glVertex2d((l_Node.XOffset+l_Node.Width), (l_Node.YOffset+l_Node.Height));

            OpenGLInterface.glTexCoord2d(0, 1);
            OpenGLInterface.glVertex2d((l_Node.XOffset), (l_Node.YOffset+l_Node.Height));
            OpenGLInterface.glEnd();

            // The second pass adds the icon's colours onto that: on the blacked-out area they show
            // as they are, and black icon texels add nothing to the background around the icon.
            OpenGLInterface.glBlendFunc((UInt32)GLConstants.GL_ONE, (UInt32)GLConstants.GL_ONE);

            OpenGLInterface.glBindTexture((UInt32)CapsFlag.GL_TEXTURE_2D, l_Node.TextureID);
            OpenGLInterface.glBegin((UInt32)PrimitiveType.GL_QUADS);
            OpenGLInterface.glTexCoord2d(0, 0);
            OpenGLInterface.glVertex2d(l_Node.XOffset, l_Node.YOffset);

            OpenGLInterface.glTexCoord2d(1, 0);
            OpenGLInterface.glVertex2d((l_Node.XOffset + l_Node.Width), (l_Node.YOffset));

            OpenGLInterface.glTexCoord2d(1, 1);
            OpenGLInterface.glVertex2d((l_Node.XOffset + l_Node.Width), (l_Node.YOffset + l_Node.Height));

            OpenGLInterface.glTexCoord2d(0, 1);
            OpenGLInterface.glVertex2d((l_Node.XOffset), (l_Node.YOffset + l_Node.Height));
            OpenGLInterface.glEnd();

            OpenGLInterface.glDisable((UInt32)CapsFlag.GL_TEXTURE_2D);

            // Restores the blend function set in InititializeOpenGL; GL_BLEND stays enabled.
            OpenGLInterface.glBlendFunc((UInt32)GLConstants.GL_SRC_ALPHA, (UInt32)GLConstants.GL_ONE_MINUS_SRC_ALPHA);
        }

        /// <summary>
        /// Writes two black lines under the node's icon with the font lists from BuildFont: its
        /// MAC address and its script name. The first line is 12 units below the icon's bottom
        /// edge, raised by the node's YTextOffset (set in AddNode: 27 or 7 for indicators, else 0);
        /// SortNodes keeps 100 units free below the lowest icon for the text.
        /// </summary>
        private unsafe void RenderText(ElriRenNode l_Node)
        {
            sbyte* pText = null;
            string sMacAddress = null;

            // Same dash-separated hex form used for pairing values.
            sMacAddress = l_Node.OperatingMacAddress.GetHexString(true, '-');

            OpenGLInterface.glColor3f(0.0f, 0.0f, 0.0f);
            // Each character's byte picks its list: character 32 is list m_iFontBase.
            OpenGLInterface.glListBase(m_iFontBase - 32);

            // pText points into the shared buffer, so each line is drawn before StringToConstChar
            // is called again.
            pText = StringToConstChar("MAC: ", sMacAddress);
            OpenGLInterface.glRasterPos2f(l_Node.XOffset, (float)(l_Node.YOffset + l_Node.YTextOffset - 12.0));
            // The count is the string length, so the terminating zero is not drawn.
            OpenGLInterface.glCallLists(("MAC: ".Length + sMacAddress.Length), (UInt32)GLConstants.GL_UNSIGNED_BYTE, pText);

            pText = StringToConstChar("Script: ", l_Node.m_NVScriptName.m_sParamValue);
            // The second line sits 14 units below the first.
            OpenGLInterface.glRasterPos2f(l_Node.XOffset, (float)(l_Node.YOffset + l_Node.YTextOffset - 26.0));
            OpenGLInterface.glCallLists(("Script: ".Length + l_Node.m_NVScriptName.m_sParamValue.Length), (UInt32)GLConstants.GL_UNSIGNED_BYTE, pText);
        } //end RenderText

        /// <summary>
        /// Joins the two strings into the shared native buffer as single bytes followed by a zero
        /// and returns that buffer. Each UTF-16 char keeps only its low 8 bits, so only characters
        /// 32 to 127 reach real font lists; 'A' (65) calls list m_iFontBase + 33.
        /// </summary>
        private unsafe sbyte* StringToConstChar(string l_sHeader, string l_sData)
        {
            UInt16 i = 0;
            char[] chrArr = null;
            string sString = null;
            sString = string.Concat(l_sHeader, l_sData);

            i = 0;
            chrArr = sString.ToCharArray();
            for (i = 0; i < chrArr.Length; i++)
                *((m_aConstCharPtrArray + (UInt32)i)) = (sbyte)chrArr[i];
            *((m_aConstCharPtrArray + (UInt32)i)) = 0;

            return m_aConstCharPtrArray;
        }

        /// <summary>
        /// Dispose(true) releases the GL and window resources through MyDispose and then disposes
        /// the panel even if MyDispose throws; a call with false goes straight to the base class.
        /// </summary>
        protected override void Dispose(bool l_bDisposing)
        {
            if (l_bDisposing)
            {
                try
                {
                    MyDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        } //end Dispose()

        #endregion
    }
}
