/*
 * Models one remote radio node reached through a serial dongle: its NV parameters, its parsed
 * firmware and script identity, and its on-screen geometry and selection state. Reads go through
 * Get* methods. Each sends a request with a fresh sequence number, waits on the port's reset event
 * and keeps the reply only after CheckGetNVParamQuery matches the message count and the echoed
 * sequence number. Writes go through the SetRemoteNVParam* methods, which the constructor hands to
 * most parameters as update delegates, and each write is confirmed by reading the value back.
 * Firmware and script replies are parsed into versions and type enums, which the Supports*
 * properties compare against version thresholds built in the static constructor. The sequence
 * counter and the last regex match are static, so every node shares them.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
namespace RenviLio
{
  public class ElriRenNode
  {
    /// <summary>
    /// The methods below write these three numbers as literals: a 2000 ms wait for each reply, at
    /// most 3 attempts per operation, and a 250 ms pause between a write and its read-back. A
    /// change here must also be made at each of those places.
    /// </summary>
    private const int m_iDefaultGetNVWaitTime = 2000;
    private const int m_iMaxNVOpAttempts = 3;
    private const int m_iNVOpReplyTimeoutMS = 250;
    /// <summary>
    /// Minimum firmware and script versions as text. The static constructor builds the
    /// System.Version thresholds from the same numbers, written again as literals, so both places
    /// must be changed together.
    /// </summary>
    private const string m_sFirmwareEncryptionSupportVer = "2.5.6";
    private const string m_sFirmwareLimitedChannelSupportVer = "2.5.6";
    private const string m_sIndexedScanHoldoffSupportVer = "2.5.6";
    private const string m_sRevInCommErrBoolSupportVer = "2.5.6";
    private const string m_sRequestStateChangeBoolSupportVer = "2.5.6";
    private const string m_sWideHopChannelFirmwareSupportVer = "2.5.6";
    private const string m_sDualNodeAntennaSupportVer = "2.8.1";
    private const string m_sAINodeAntennaSupportVer = "2.8.1";
    private const string m_sAINodeIndicatorSupportVer = "2.8.1";
    private const string m_sDualNodeAntennaScriptSupportVer = "2.0.6";
    private const string m_sAINodeAntennaScriptSupportVer = "3.1.0";
    private const string m_sAINodeIndicatorScriptSupportVer = "3.0.0";
    private const string m_sNoCustomMultiplexerScriptSupportVer = "2.0.6";
    private const string m_sWideHopChannelScriptSupportVer = "2.0.3";
    /// <summary>
    /// Each NVParameter pairs a parameter or status code on the node with its current reply text
    /// (m_sParamValue), a pending value to write (m_sNewParamValue), a changed flag, a cancel flag
    /// and the number of messages its reply holds (m_iNumExpRetMsgs).
    /// </summary>
    public NVParameter m_NVNodeType;
    public NVParameter m_NVReaderType;
    public NVParameter m_NVPairedTo;
    public NVParameter m_NVLinkQuality;
    public NVParameter m_NVScriptName;
    public NVParameter m_NVFirmwareVersion;
    public NVParameter m_NVChannel;
    public NVParameter m_NVRS485Address;
    public NVParameter m_NVNetworkID;
    public NVParameter m_NVMacAddress;
    public NVParameter m_NVReverseInput;
    public NVParameter m_NVCommErrBeep;
    public NVParameter m_NVMarkerTagAlert;
    public NVParameter m_NVCRCValue;
    public NVParameter m_NVVin;
    public NVParameter m_NVInstallationType;
    public NVParameter m_NVVehicleType;
    public NVParameter m_NVServiceNotes;
    public NVParameter m_NVScanHoldoff;
    public NVParameter m_NVMultiplexLines;
    public NVParameter m_NVStartupMode;
    public NVParameter m_NVPowerLevel;
    public NVParameter m_NVModDepth;
    public NVParameter m_NVStartFreq;
    public NVParameter m_NVStopFreq;
    public NVParameter m_NVCenterFreq;
    public NVParameter m_NVDiagnosticThreshold;
    public NVParameter m_NVDiagnosticUID;
    public NVParameter m_NVDiagnosticPowerLevel;
    public NVParameter m_NVDiagnosticUIDLastReadValue;
    public NVParameter m_NVNetworkKey;
    /// <summary>
    /// Writable parameters in a fixed order. The bulk cancel-flag methods walk only this list. Node
    /// type, reader type, link quality, script name, firmware version and the last diagnostic UID
    /// are not in it.
    /// </summary>
    public System.Collections.Generic.List<NVParameter> m_NVParamsList;
    /// <summary>
    /// The texture and mouse-button identifiers and the float fields below hold drawing and
    /// hit-test geometry. CheckClick reads only the X and Y offsets, the width and the height.
    /// </summary>
    private ushort m_iMaskTextureID;
    private ushort m_iMouseButton;
    private ushort m_iTextureID;
    private float m_fCircRadius;
    private float m_fXCircOffset;
    private float m_fYCircOffset;
    private float m_fXOffset;
    private float m_fYOffset;
    private float m_fHeight;
    private float m_fWidth;
    private float m_fXPairingOffset;
    private float m_fYPairingOffset;
    private float m_fYTextOffset;
    /// <summary>
    /// Set from outside through OperatingChannel and copied by UpdatePingQueryInfo. No request
    /// method in this class fills it.
    /// </summary>
    private string m_sOperatingChannel;
    /// <summary>
    /// The address of this node. Every request embeds it as dash-separated decimal text made by
    /// GetDecString('-').
    /// </summary>
    private MacAddress m_MacAddr;
    private ElriRenNode.SLNodeType m_NodeType;
    private ElriRenNode.SLReaderType m_ReaderType;
    /// <summary>
    /// Null until ParseFirmwareVersionInfo succeeds, and null again after a failed parse. Every
    /// Supports* check that uses it tests for null before comparing.
    /// </summary>
    private System.Version m_FirmwareVersion;
    /// <summary>
    /// Null until ParseScriptVersionInfo succeeds. The checks that gate on a script version need it
    /// to be non-null.
    /// </summary>
    private System.Version m_ScriptVersion;
    private string m_sFirmwareBuildDate;
    private ElriRenNode.SLFirmwareType m_FirmwareType;
    private ElriRenNode.SLEncryptType m_EncryptType;
    private ElriRenNode.SLProcessorType m_ProcessorType;
    private ElriRenNode.SLPlatformType m_PlatformType;
    private ElriRenNode.SLRegionType m_RegionType;
    /// <summary>
    /// Taken from the low four bits of the hex field in the script name. The region comes from the
    /// next four bits of the same field.
    /// </summary>
    private ElriRenNode.SLHardwareConfigType m_HardwareConfigType;
    private bool m_bIsVisible;
    private bool m_bMoveSelect;
    private bool m_bPairingSelect;
    private bool m_bPairingTarget;
    private bool m_bScreenSorted;
    /// <summary>
    /// Set only through their properties, and reset together by ClearChangedFlags.
    /// </summary>
    private bool m_bRequiresReboot;
    private bool m_bRequiresRemoval;
    /// <summary>
    /// Shared by every node, so requests to different nodes draw from one counter that cycles
    /// through 0 to 255.
    /// </summary>
    private static ushort m_iSequenceNumber;
    /// <summary>
    /// Thresholds built once by the static constructor. The instance checks compare the node's
    /// parsed firmware and script versions against them with CompareTo.
    /// </summary>
    private static System.Version m_AESEncryptSupport;
    private static System.Version m_DualNodeAntennaSupport;
    private static System.Version m_AINodeAntennaSupport;
    private static System.Version m_AINodeIndicatorSupport;
    private static System.Version m_LimitedChannelSupport;
    private static System.Version m_IndexedScanHoldoffSupport;
    private static System.Version m_RevInCommErrBoolSupport;
    private static System.Version m_RequestStateChangeBoolSupport;
    private static System.Version m_WideHopChannelFirmwareSupport;
    private static System.Version m_DualNodeAntennaScriptSupport;
    private static System.Version m_AINodeAntennaScriptSupport;
    private static System.Version m_AINodeIndicatorScriptSupport;
    private static System.Version m_NoCustomMultiplexerScriptSupport;
    private static System.Version m_WideHopChannelScriptSupport;
    /// <summary>
    /// A script name must contain two or more letters, an underscore, two or more letters, an
    /// underscore, 't' plus digits, an underscore, two or more hex digits, an underscore, 'v' plus
    /// digits, and two more underscore-separated digit groups. Matching ignores case and is not
    /// anchored.
    /// </summary>
    private static string m_sScriptNamePattern;
    /// <summary>
    /// Expects 'major.minor.build,(' and then a month name or abbreviation, a day and a four-digit
    /// year. After those come an optional '/', optional text ending in a letters-then-digits token,
    /// ')', five comma-separated decimal numbers, and a final comma with an optional token.
    /// </summary>
    private static string m_sFirmwareInfoPattern;
    /// <summary>
    /// Holds the most recent match from either parser. Because it is static, every node's parse
    /// overwrites it.
    /// </summary>
    private static Match m_RegMatch;
    /// <summary>
    /// The parenthesis characters stripped from the firmware build date.
    /// </summary>
    private static char[] chars;
    /// <summary>
    /// Comes from the firmware reply. It is UNKNOWN before a parse and after a failed one, like the
    /// other firmware-derived properties below.
    /// </summary>
    public ElriRenNode.SLEncryptType EncryptionType
    {
      get
      {
        return this.m_EncryptType;
      }
    }
    public System.Version FirmwareVersion
    {
      get
      {
        return this.m_FirmwareVersion;
      }
    }
    /// <summary>
    /// The date text from inside the parentheses of the firmware reply. It is empty until a parse
    /// succeeds.
    /// </summary>
    public string FirmwareBuildDate
    {
      get
      {
        return this.m_sFirmwareBuildDate;
      }
    }
    public ElriRenNode.SLFirmwareType FirmwareType
    {
      get
      {
        return this.m_FirmwareType;
      }
    }
    public ElriRenNode.SLNodeType NodeType
    {
      get
      {
        return this.m_NodeType;
      }
      set
      {
        this.m_NodeType = value;
      }
    }
    public string OperatingChannel
    {
      get
      {
        return this.m_sOperatingChannel;
      }
      set
      {
        this.m_sOperatingChannel = value;
      }
    }
    public MacAddress OperatingMacAddress
    {
      get
      {
        return this.m_MacAddr;
      }
      set
      {
        this.m_MacAddr = value;
      }
    }
    public ElriRenNode.SLRegionType RegionType
    {
      get
      {
        return this.m_RegionType;
      }
    }
    public ElriRenNode.SLPlatformType PlatformType
    {
      get
      {
        return this.m_PlatformType;
      }
    }
    public ElriRenNode.SLProcessorType ProcessorType
    {
      get
      {
        return this.m_ProcessorType;
      }
    }
    public ElriRenNode.SLReaderType ReaderType
    {
      get
      {
        return this.m_ReaderType;
      }
      set
      {
        this.m_ReaderType = value;
      }
    }
    public bool RequiresReboot
    {
      get
      {
        return this.m_bRequiresReboot;
      }
      set
      {
        this.m_bRequiresReboot = value;
      }
    }
    public bool RequiresRemoval
    {
      get
      {
        return this.m_bRequiresRemoval;
      }
      set
      {
        this.m_bRequiresRemoval = value;
      }
    }
    public bool ScreenSorted
    {
      get
      {
        return this.m_bScreenSorted;
      }
      set
      {
        this.m_bScreenSorted = value;
      }
    }
    /// <summary>
    /// Height and Width, together with XOffset and YOffset, form the rectangle that CheckClick
    /// tests.
    /// </summary>
    public float Height
    {
      get
      {
        return this.m_fHeight;
      }
      set
      {
        this.m_fHeight = value;
      }
    }
    public bool IsVisible
    {
      get
      {
        return this.m_bIsVisible;
      }
      set
      {
        this.m_bIsVisible = value;
      }
    }
    public ushort MaskTextureID
    {
      get
      {
        return this.m_iMaskTextureID;
      }
      set
      {
        this.m_iMaskTextureID = value;
      }
    }
    public bool MoveSelect
    {
      get
      {
        return this.m_bMoveSelect;
      }
      set
      {
        this.m_bMoveSelect = value;
      }
    }
    public bool PairingSelect
    {
      get
      {
        return this.m_bPairingSelect;
      }
      set
      {
        this.m_bPairingSelect = value;
      }
    }
    public bool PairingTarget
    {
      get
      {
        return this.m_bPairingTarget;
      }
      set
      {
        this.m_bPairingTarget = value;
      }
    }
    public ushort TextureID
    {
      get
      {
        return this.m_iTextureID;
      }
      set
      {
        this.m_iTextureID = value;
      }
    }
    public float Width
    {
      get
      {
        return this.m_fWidth;
      }
      set
      {
        this.m_fWidth = value;
      }
    }
    public float XCircOffset
    {
      get
      {
        return this.m_fXCircOffset;
      }
      set
      {
        this.m_fXCircOffset = value;
      }
    }
    public float XOffset
    {
      get
      {
        return this.m_fXOffset;
      }
      set
      {
        this.m_fXOffset = value;
      }
    }
    public float XPairingOffset
    {
      get
      {
        return this.m_fXPairingOffset;
      }
      set
      {
        this.m_fXPairingOffset = value;
      }
    }
    public float YCircOffset
    {
      get
      {
        return this.m_fYCircOffset;
      }
      set
      {
        this.m_fYCircOffset = value;
      }
    }
    public float YOffset
    {
      get
      {
        return this.m_fYOffset;
      }
      set
      {
        this.m_fYOffset = value;
      }
    }
    public float YPairingOffset
    {
      get
      {
        return this.m_fYPairingOffset;
      }
      set
      {
        this.m_fYPairingOffset = value;
      }
    }
    public float YTextOffset
    {
      get
      {
        return this.m_fYTextOffset;
      }
      set
      {
        this.m_fYTextOffset = value;
      }
    }
    /// <summary>
    /// Returns true only when the firmware is at least 2.5.6 and the platform is SM220. Every other
    /// path returns false, including a firmware version that was never parsed, and any exception is
    /// swallowed as false.
    /// </summary>
    public bool SupportsAESEncryption
    {
      get
      {
        try
        {
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_AESEncryptSupport) >= 0 && this.m_PlatformType == ElriRenNode.SLPlatformType.SM220)
            return true;
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_AESEncryptSupport) < 0)
          {
            if (this.m_PlatformType == ElriRenNode.SLPlatformType.CEL_ZIC2410)
              return false;
          }
          return false;
        }
        catch (Exception)
        {
        }
        return false;
      }
    }
    /// <summary>
    /// Needs firmware of at least 2.8.1, a script of at least 3.0.0 and the SM220 platform. A
    /// missing firmware or script version gives false.
    /// </summary>
    public bool SupportsAIIndicator
    {
      get
      {
        try
        {
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_AINodeIndicatorSupport) >= 0)
          {
            if (this.m_ScriptVersion != null && this.m_ScriptVersion.CompareTo(ElriRenNode.m_AINodeIndicatorScriptSupport) >= 0)
            {
              if (this.m_PlatformType == ElriRenNode.SLPlatformType.SM220)
                return true;
            }
          }
          return false;
        }
        catch (Exception)
        {
        }
        return false;
      }
    }
    /// <summary>
    /// Defaults to true. Quad-antenna nodes are always true. Apart from those, only an SM220 node
    /// with firmware of at least 2.8.1 and a script of at least 2.0.6 returns false. Example:
    /// SM220, firmware 2.8.1, script 2.0.6 and a single configuration give false. The same node on
    /// script 2.0.5 gives true, and a node with no parsed firmware also gives true. An exception
    /// gives false.
    /// </summary>
    public bool SupportsCustomMultiplexerLines
    {
      get
      {
        try
        {
          // Checked first, so the quad rule overrides the version test below it.
          if (this.SupportsAIQuadNodeAntennas)
            return true;
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_DualNodeAntennaSupport) >= 0)
          {
            if (this.m_ScriptVersion != null && this.m_ScriptVersion.CompareTo(ElriRenNode.m_NoCustomMultiplexerScriptSupport) >= 0)
            {
              if (this.m_PlatformType == ElriRenNode.SLPlatformType.SM220)
                return false;
            }
          }
          return true;
        }
        catch (Exception)
        {
        }
        return false;
      }
    }
    /// <summary>
    /// True only for an SM220 quad configuration with firmware of at least 2.8.1, a script of at
    /// least 3.1.0, and a MEGA or TERA reader. All five conditions must hold.
    /// </summary>
    public bool SupportsAIQuadNodeAntennas
    {
      get
      {
        try
        {
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_AINodeAntennaSupport) >= 0 && (this.m_ScriptVersion != null && this.m_ScriptVersion.CompareTo(ElriRenNode.m_AINodeAntennaScriptSupport) >= 0 && (this.m_PlatformType == ElriRenNode.SLPlatformType.SM220 && this.m_HardwareConfigType == ElriRenNode.SLHardwareConfigType.SM220_QUAD_CONFIG)) && (this.m_ReaderType == ElriRenNode.SLReaderType.THINGMAGIC_M7E_MEGA || this.m_ReaderType == ElriRenNode.SLReaderType.THINGMAGIC_M7E_TERA))
            return true;
          return false;
        }
        catch (Exception)
        {
        }
        return false;
      }
    }
    /// <summary>
    /// Uses the same thresholds as the quad check, but for the dual or gateway configuration, and
    /// only the MEGA reader qualifies.
    /// </summary>
    public bool SupportsAIDualNodeAntennas
    {
      get
      {
        try
        {
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_AINodeAntennaSupport) >= 0)
          {
            if (this.m_ScriptVersion != null && this.m_ScriptVersion.CompareTo(ElriRenNode.m_AINodeAntennaScriptSupport) >= 0)
            {
              if (this.m_PlatformType == ElriRenNode.SLPlatformType.SM220)
              {
                if (this.m_HardwareConfigType == ElriRenNode.SLHardwareConfigType.SM220_DUAL_CONFIG || this.m_HardwareConfigType == ElriRenNode.SLHardwareConfigType.SM220_GATEWAY_CONFIG)
                {
                  if (this.m_ReaderType == ElriRenNode.SLReaderType.THINGMAGIC_M7E_MEGA)
                    return true;
                }
              }
            }
          }
          return false;
        }
        catch (Exception)
        {
        }
        return false;
      }
    }
    /// <summary>
    /// For the plain SM220_CONFIG hardware with a MEGA reader, using the same firmware 2.8.1 and
    /// script 3.1.0 thresholds as the other AI antenna checks.
    /// </summary>
    public bool SupportsAISingleNodeAntennas
    {
      get
      {
        try
        {
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_AINodeAntennaSupport) >= 0 && (this.m_ScriptVersion != null && this.m_ScriptVersion.CompareTo(ElriRenNode.m_AINodeAntennaScriptSupport) >= 0 && this.m_PlatformType == ElriRenNode.SLPlatformType.SM220) && this.m_HardwareConfigType == ElriRenNode.SLHardwareConfigType.SM220_CONFIG && this.m_ReaderType == ElriRenNode.SLReaderType.THINGMAGIC_M7E_MEGA)
            return true;
          return false;
        }
        catch (Exception)
        {
        }
        return false;
      }
    }
    /// <summary>
    /// Non-AI dual antennas need firmware of at least 2.8.1 but only the lower script threshold of
    /// 2.0.6. They also need the dual or gateway configuration and the NOVA reader.
    /// </summary>
    public bool SupportsDualNodeAntennas
    {
      get
      {
        try
        {
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_DualNodeAntennaSupport) >= 0)
          {
            if (this.m_ScriptVersion != null && this.m_ScriptVersion.CompareTo(ElriRenNode.m_DualNodeAntennaScriptSupport) >= 0)
            {
              if (this.m_PlatformType == ElriRenNode.SLPlatformType.SM220)
              {
                if (this.m_HardwareConfigType == ElriRenNode.SLHardwareConfigType.SM220_DUAL_CONFIG || this.m_HardwareConfigType == ElriRenNode.SLHardwareConfigType.SM220_GATEWAY_CONFIG)
                {
                  if (this.m_ReaderType == ElriRenNode.SLReaderType.SKYETEK_NOVA)
                    return true;
                }
              }
            }
          }
          return false;
        }
        catch (Exception)
        {
        }
        return false;
      }
    }
    /// <summary>
    /// True only for a CEL_ZIC2410 platform running firmware below 2.5.6. An SM220 at or above that
    /// version, an unparsed firmware and any other platform all give false.
    /// </summary>
    public bool SupportsFullChannelRange
    {
      get
      {
        try
        {
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_LimitedChannelSupport) >= 0 && this.m_PlatformType == ElriRenNode.SLPlatformType.SM220)
            return false;
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_LimitedChannelSupport) < 0 && this.m_PlatformType == ElriRenNode.SLPlatformType.CEL_ZIC2410)
            return true;
          return false;
        }
        catch (Exception)
        {
        }
        return false;
      }
    }
    /// <summary>
    /// Depends only on the reader type, so it gives an answer before any firmware or script parse.
    /// M10, MEGA and TERA give true.
    /// </summary>
    public bool SupportsFullPowerRange
    {
      get
      {
        try
        {
          if (this.ReaderType == ElriRenNode.SLReaderType.SKYETEK_M10 || this.ReaderType == ElriRenNode.SLReaderType.THINGMAGIC_M7E_MEGA || this.ReaderType == ElriRenNode.SLReaderType.THINGMAGIC_M7E_TERA)
            return true;
          return false;
        }
        catch (Exception)
        {
        }
        return false;
      }
    }
    /// <summary>
    /// True only for SM220 with firmware of at least 2.5.6. Every other combination, including an
    /// older CEL_ZIC2410, falls through to false.
    /// </summary>
    public bool SupportsIndexedScanHoldoff
    {
      get
      {
        try
        {
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_IndexedScanHoldoffSupport) >= 0 && this.m_PlatformType == ElriRenNode.SLPlatformType.SM220)
            return true;
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_IndexedScanHoldoffSupport) < 0 && this.m_PlatformType == ElriRenNode.SLPlatformType.CEL_ZIC2410)
            return false;
          return false;
        }
        catch (Exception)
        {
        }
        return false;
      }
    }
    /// <summary>
    /// Follows the same rule as SupportsIndexedScanHoldoff with its own 2.5.6 threshold: true only
    /// for SM220 at or above it.
    /// </summary>
    public bool SupportsRevInCommErrBools
    {
      get
      {
        try
        {
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_RevInCommErrBoolSupport) >= 0 && this.m_PlatformType == ElriRenNode.SLPlatformType.SM220)
            return true;
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_RevInCommErrBoolSupport) < 0 && this.m_PlatformType == ElriRenNode.SLPlatformType.CEL_ZIC2410)
            return false;
          return false;
        }
        catch (Exception)
        {
        }
        return false;
      }
    }
    /// <summary>
    /// Follows the same SM220 and 2.5.6 rule. SetRemoteFwdRS485MsgState uses it to choose which
    /// reply text counts as success.
    /// </summary>
    public bool SupportsStateChangeRequestBools
    {
      get
      {
        try
        {
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_RequestStateChangeBoolSupport) >= 0 && this.m_PlatformType == ElriRenNode.SLPlatformType.SM220)
            return true;
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_RequestStateChangeBoolSupport) < 0 && this.m_PlatformType == ElriRenNode.SLPlatformType.CEL_ZIC2410)
            return false;
          return false;
        }
        catch (Exception)
        {
        }
        return false;
      }
    }
    /// <summary>
    /// Needs firmware of at least 2.5.6 and a script of at least 2.0.3 on SM220. Every other case
    /// returns false.
    /// </summary>
    public bool SupportsWideHopChannelSpacing
    {
      get
      {
        try
        {
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_WideHopChannelFirmwareSupport) >= 0 && (this.m_ScriptVersion != null && this.m_ScriptVersion.CompareTo(ElriRenNode.m_WideHopChannelScriptSupport) >= 0) && this.m_PlatformType == ElriRenNode.SLPlatformType.SM220)
            return true;
          if (this.m_FirmwareVersion != null && this.m_FirmwareVersion.CompareTo(ElriRenNode.m_WideHopChannelFirmwareSupport) < 0 && (this.m_ScriptVersion != null && this.m_ScriptVersion.CompareTo(ElriRenNode.m_WideHopChannelScriptSupport) < 0) && this.m_PlatformType == ElriRenNode.SLPlatformType.CEL_ZIC2410)
            return false;
          return false;
        }
        catch (Exception)
        {
        }
        return false;
      }
    }
    /// <summary>
    /// Runs once before the class is first used. It fills the two regex patterns, the '(' and ')'
    /// character set, and the version thresholds that the Supports* properties read.
    /// </summary>
    static ElriRenNode()
    {
      char[] chArray = new char[2]{ '(', ')' };
      ElriRenNode.m_sScriptNamePattern = "[a-z][a-z]+_[a-z][a-z]+_t\\d+_[0-9a-fA-F]{2,}_v\\d+_\\d+_\\d+";
      ElriRenNode.m_sFirmwareInfoPattern = "(\\d+)" + "(\\.)" + "(\\d+)" + "(\\.)" + "(\\d+)" + "(,)" + "(\\()" + "((?:Jan(?:uary)?|Feb(?:ruary)?|Mar(?:ch)?|Apr(?:il)?|May|Jun(?:e)?|Jul(?:y)?|Aug(?:ust)?|Sep(?:tember)?|Sept|Oct(?:ober)?|Nov(?:ember)?|Dec(?:ember)?))" + "(\\s+)" + "((?:(?:[0-2]?\\d{1})|(?:[3][01]{1})))(?![\\d])" + "(\\s+)" + "((?:(?:[1]{1}\\d{1}\\d{1}\\d{1})|(?:[2]{1}\\d{3})))(?![\\d])" + "(\\s+)?" + "(\\/)?" + "(\\s+)?" + "(.*?((?:[a-z][a-z]*[0-9]+[a-z0-9]*)))?" + "(\\))" + "(,)" + "(\\d+)" + "(,)" + "(\\d+)" + "(,)" + "(\\d+)" + "(,)" + "(\\d+)" + "(,)" + "(\\d+)" + "(,)" + "((?:[a-z][a-z]*[0-9]+[a-z0-9]*))?";
      ElriRenNode.chars = chArray;
      // These literals repeat the string constants declared at the top of the class.
      ElriRenNode.m_AESEncryptSupport = new System.Version("2.5.6");
      ElriRenNode.m_DualNodeAntennaSupport = new System.Version("2.8.1");
      ElriRenNode.m_AINodeAntennaSupport = new System.Version("2.8.1");
      ElriRenNode.m_AINodeIndicatorSupport = new System.Version("2.8.1");
      ElriRenNode.m_LimitedChannelSupport = new System.Version("2.5.6");
      ElriRenNode.m_IndexedScanHoldoffSupport = new System.Version("2.5.6");
      ElriRenNode.m_RevInCommErrBoolSupport = new System.Version("2.5.6");
      ElriRenNode.m_RequestStateChangeBoolSupport = new System.Version("2.5.6");
      ElriRenNode.m_WideHopChannelFirmwareSupport = new System.Version("2.5.6");
      ElriRenNode.m_DualNodeAntennaScriptSupport = new System.Version("2.0.6");
      ElriRenNode.m_AINodeAntennaScriptSupport = new System.Version("3.1.0");
      ElriRenNode.m_AINodeIndicatorScriptSupport = new System.Version("3.0.0");
      ElriRenNode.m_NoCustomMultiplexerScriptSupport = new System.Version("2.0.6");
      ElriRenNode.m_WideHopChannelScriptSupport = new System.Version("2.0.3");
    }
    /// <summary>
    /// Starts every identity field at UNKNOWN or null, so most Supports* checks return false until
    /// ParseFirmwareVersionInfo and ParseScriptVersionInfo succeed. It then builds the full set of
    /// NVParameter objects and the pollable list.
    /// </summary>
    public ElriRenNode()
    {
      this.m_EncryptType = ElriRenNode.SLEncryptType.UNKNOWN;
      this.m_FirmwareVersion = null;
      this.m_FirmwareType = ElriRenNode.SLFirmwareType.UNKNOWN;
      this.m_NodeType = ElriRenNode.SLNodeType.UNKNOWN;
      this.m_PlatformType = ElriRenNode.SLPlatformType.UNKNOWN;
      this.m_ProcessorType = ElriRenNode.SLProcessorType.UNKNOWN;
      this.m_ReaderType = ElriRenNode.SLReaderType.UNKNOWN;
      this.m_RegionType = ElriRenNode.SLRegionType.UNKNOWN;
      this.m_HardwareConfigType = ElriRenNode.SLHardwareConfigType.UNKNOWN;
      this.m_iMaskTextureID = (ushort) 0;
      this.m_iTextureID = (ushort) 0;
      this.m_iMouseButton = (ushort) 0;
      this.m_bIsVisible = false;
      this.m_bMoveSelect = false;
      this.m_bPairingSelect = false;
      this.m_bPairingTarget = false;
      this.m_bScreenSorted = false;
      this.m_bRequiresReboot = false;
      this.m_bRequiresRemoval = false;
      this.m_fCircRadius = 0.0f;
      // The circle offsets start at 65 while all other geometry starts at zero. Callers set the
      // real layout through the properties.
      this.m_fXCircOffset = 65f;
      this.m_fYCircOffset = 65f;
      this.m_fHeight = 0.0f;
      this.m_fWidth = 0.0f;
      this.m_fXOffset = 0.0f;
      this.m_fYOffset = 0.0f;
      this.m_fXPairingOffset = 0.0f;
      this.m_fYPairingOffset = 0.0f;
      this.m_fYTextOffset = 0.0f;
      this.m_sFirmwareBuildDate = string.Empty;
      this.m_sOperatingChannel = string.Empty;
      this.m_MacAddr = new MacAddress();
      // Each NVParameter is built from a code cast to one of three code enums, two flags, an empty
      // starting value, the number of messages its reply holds (2 or 3), and an optional update
      // delegate. A parameter with a null delegate has no write method here.
      this.m_NVCRCValue = new NVParameter((NVParameter.nvParameter) (ushort) 40, false, false, string.Empty, (ushort) 2, (NVParameter.UpdateParamDelegate) null);
      this.m_NVNodeType = new NVParameter((NVParameter.nvParameter) (ushort) 10, false, false, string.Empty, (ushort) 2, (NVParameter.UpdateParamDelegate) null);
      // Link quality and script name share status code 10 and expect 3 messages. These are the
      // name, the signal word and the sequence number that GetScriptNameLinkQuality reads from one
      // reply.
      this.m_NVLinkQuality = new NVParameter((NVParameter.statusCode) (ushort) 10, false, false, string.Empty, (ushort) 3, (NVParameter.UpdateParamDelegate) null);
      this.m_NVScriptName = new NVParameter((NVParameter.statusCode) (ushort) 10, false, false, string.Empty, (ushort) 3, (NVParameter.UpdateParamDelegate) null);
      this.m_NVReaderType = new NVParameter((NVParameter.nvParameter) (ushort) 153, false, false, string.Empty, (ushort) 2, (NVParameter.UpdateParamDelegate) null);
      this.m_NVFirmwareVersion = new NVParameter((NVParameter.statusCode) (ushort) 6, false, false, string.Empty, (ushort) 2, (NVParameter.UpdateParamDelegate) null);
      // Pairing, network ID, MAC address, network key and diagnostic threshold get their own
      // writers, because their values are converted or sent differently. Every other writable
      // parameter uses SetRemoteNVParamRegular.
      this.m_NVPairedTo = new NVParameter((NVParameter.nvParameter) (ushort) 131, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamPairing));
      this.m_NVChannel = new NVParameter((NVParameter.nvParameter) (ushort) 132, true, true, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVRS485Address = new NVParameter((NVParameter.nvParameter) (ushort) 148, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVNetworkID = new NVParameter((NVParameter.nvParameter) (ushort) 3, true, true, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamNetworkID));
      this.m_NVMacAddress = new NVParameter((NVParameter.nvParameter) (ushort) 2, true, true, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamMacAddress));
      this.m_NVReverseInput = new NVParameter((NVParameter.nvParameter) (ushort) 142, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVCommErrBeep = new NVParameter((NVParameter.nvParameter) (ushort) 143, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVMarkerTagAlert = new NVParameter((NVParameter.nvParameter) (ushort) 149, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVVin = new NVParameter((NVParameter.nvParameter) (ushort) 133, false, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVInstallationType = new NVParameter((NVParameter.nvParameter) (ushort) 135, false, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVVehicleType = new NVParameter((NVParameter.nvParameter) (ushort) 134, false, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVServiceNotes = new NVParameter((NVParameter.nvParameter) (ushort) 136, false, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVScanHoldoff = new NVParameter((NVParameter.nvParameter) (ushort) 152, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVMultiplexLines = new NVParameter((NVParameter.nvParameter) (ushort) 150, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVStartupMode = new NVParameter((NVParameter.nvParameter) (ushort) 151, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVPowerLevel = new NVParameter((NVParameter.nvParameter) (ushort) 137, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVModDepth = new NVParameter((NVParameter.nvParameter) (ushort) 138, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVStartFreq = new NVParameter((NVParameter.nvParameter) (ushort) 139, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVStopFreq = new NVParameter((NVParameter.nvParameter) (ushort) 140, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVCenterFreq = new NVParameter((NVParameter.nvParameter) (ushort) 141, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVDiagnosticThreshold = new NVParameter((NVParameter.nvParameter) (ushort) 145, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamDiagnosticThreshold));
      this.m_NVDiagnosticUID = new NVParameter((NVParameter.nvParameter) (ushort) 144, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      this.m_NVDiagnosticPowerLevel = new NVParameter((NVParameter.nvParameter) (ushort) 146, true, false, string.Empty, (ushort) 2, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamRegular));
      // Read-only here. GetLastDiagnosticUID fetches it with a 3-message reply.
      this.m_NVDiagnosticUIDLastReadValue = new NVParameter((NVParameter.statusCodeAux) (ushort) 13, false, false, string.Empty, (ushort) 3, (NVParameter.UpdateParamDelegate) null);
      this.m_NVNetworkKey = new NVParameter((NVParameter.nvParameter) (ushort) 154, true, true, string.Empty, (ushort) 3, new NVParameter.UpdateParamDelegate(this.SetRemoteNVParamNetworkKey));
      // The list order sets the order in which the cancel-flag loops visit the parameters. The
      // list holds 25 entries.
      this.m_NVParamsList = new System.Collections.Generic.List<NVParameter>();
      this.m_NVParamsList.Add(this.m_NVPairedTo);
      this.m_NVParamsList.Add(this.m_NVChannel);
      this.m_NVParamsList.Add(this.m_NVRS485Address);
      this.m_NVParamsList.Add(this.m_NVMacAddress);
      this.m_NVParamsList.Add(this.m_NVNetworkID);
      this.m_NVParamsList.Add(this.m_NVReverseInput);
      this.m_NVParamsList.Add(this.m_NVCommErrBeep);
      this.m_NVParamsList.Add(this.m_NVMarkerTagAlert);
      this.m_NVParamsList.Add(this.m_NVCRCValue);
      this.m_NVParamsList.Add(this.m_NVVin);
      this.m_NVParamsList.Add(this.m_NVInstallationType);
      this.m_NVParamsList.Add(this.m_NVVehicleType);
      this.m_NVParamsList.Add(this.m_NVServiceNotes);
      this.m_NVParamsList.Add(this.m_NVScanHoldoff);
      this.m_NVParamsList.Add(this.m_NVMultiplexLines);
      this.m_NVParamsList.Add(this.m_NVStartupMode);
      this.m_NVParamsList.Add(this.m_NVPowerLevel);
      this.m_NVParamsList.Add(this.m_NVModDepth);
      this.m_NVParamsList.Add(this.m_NVStartFreq);
      this.m_NVParamsList.Add(this.m_NVStopFreq);
      this.m_NVParamsList.Add(this.m_NVCenterFreq);
      this.m_NVParamsList.Add(this.m_NVDiagnosticThreshold);
      this.m_NVParamsList.Add(this.m_NVDiagnosticUID);
      this.m_NVParamsList.Add(this.m_NVDiagnosticPowerLevel);
      this.m_NVParamsList.Add(this.m_NVNetworkKey);
    }
    /// <summary>
    /// Resets both requirement flags and the changed flag of each listed parameter, including
    /// read-only ones such as firmware version and script name.
    /// </summary>
    public void ClearChangedFlags()
    {
      this.m_bRequiresReboot = false;
      this.m_bRequiresRemoval = false;
      this.m_NVChannel.m_bNVParamChanged = false;
      this.m_NVRS485Address.m_bNVParamChanged = false;
      this.m_NVNetworkID.m_bNVParamChanged = false;
      this.m_NVMacAddress.m_bNVParamChanged = false;
      this.m_NVReverseInput.m_bNVParamChanged = false;
      this.m_NVCommErrBeep.m_bNVParamChanged = false;
      this.m_NVMarkerTagAlert.m_bNVParamChanged = false;
      this.m_NVFirmwareVersion.m_bNVParamChanged = false;
      this.m_NVCRCValue.m_bNVParamChanged = false;
      this.m_NVScriptName.m_bNVParamChanged = false;
      this.m_NVVin.m_bNVParamChanged = false;
      this.m_NVInstallationType.m_bNVParamChanged = false;
      this.m_NVVehicleType.m_bNVParamChanged = false;
      this.m_NVServiceNotes.m_bNVParamChanged = false;
      this.m_NVScanHoldoff.m_bNVParamChanged = false;
      this.m_NVMultiplexLines.m_bNVParamChanged = false;
      this.m_NVStartupMode.m_bNVParamChanged = false;
      this.m_NVPowerLevel.m_bNVParamChanged = false;
      this.m_NVModDepth.m_bNVParamChanged = false;
      this.m_NVStartFreq.m_bNVParamChanged = false;
      this.m_NVStopFreq.m_bNVParamChanged = false;
      this.m_NVCenterFreq.m_bNVParamChanged = false;
      this.m_NVDiagnosticThreshold.m_bNVParamChanged = false;
      this.m_NVDiagnosticUID.m_bNVParamChanged = false;
      this.m_NVDiagnosticPowerLevel.m_bNVParamChanged = false;
      this.m_NVDiagnosticUIDLastReadValue.m_bNVParamChanged = false;
      this.m_NVNetworkKey.m_bNVParamChanged = false;
    }
    /// <summary>
    /// Blanks both the current and pending text of most parameters. The firmware version loses only
    /// its pending value and keeps its reply text, which matches the parsed firmware fields that
    /// are also kept. Script name, pairing, node type, reader type and link quality are not
    /// touched.
    /// </summary>
    public void ClearNodeStrings()
    {
      this.m_NVChannel.m_sParamValue = string.Empty;
      this.m_NVChannel.m_sNewParamValue = string.Empty;
      this.m_NVRS485Address.m_sParamValue = string.Empty;
      this.m_NVRS485Address.m_sNewParamValue = string.Empty;
      this.m_NVNetworkID.m_sParamValue = string.Empty;
      this.m_NVNetworkID.m_sNewParamValue = string.Empty;
      this.m_NVMacAddress.m_sParamValue = string.Empty;
      this.m_NVMacAddress.m_sNewParamValue = string.Empty;
      this.m_NVReverseInput.m_sParamValue = string.Empty;
      this.m_NVReverseInput.m_sNewParamValue = string.Empty;
      this.m_NVCommErrBeep.m_sParamValue = string.Empty;
      this.m_NVCommErrBeep.m_sNewParamValue = string.Empty;
      this.m_NVMarkerTagAlert.m_sParamValue = string.Empty;
      this.m_NVMarkerTagAlert.m_sNewParamValue = string.Empty;
      this.m_NVFirmwareVersion.m_sNewParamValue = string.Empty;
      this.m_NVCRCValue.m_sParamValue = string.Empty;
      this.m_NVCRCValue.m_sNewParamValue = string.Empty;
      this.m_NVVin.m_sParamValue = string.Empty;
      this.m_NVVin.m_sNewParamValue = string.Empty;
      this.m_NVInstallationType.m_sParamValue = string.Empty;
      this.m_NVInstallationType.m_sNewParamValue = string.Empty;
      this.m_NVVehicleType.m_sParamValue = string.Empty;
      this.m_NVVehicleType.m_sNewParamValue = string.Empty;
      this.m_NVServiceNotes.m_sParamValue = string.Empty;
      this.m_NVServiceNotes.m_sNewParamValue = string.Empty;
      this.m_NVScanHoldoff.m_sParamValue = string.Empty;
      this.m_NVScanHoldoff.m_sNewParamValue = string.Empty;
      this.m_NVMultiplexLines.m_sParamValue = string.Empty;
      this.m_NVMultiplexLines.m_sNewParamValue = string.Empty;
      this.m_NVStartupMode.m_sParamValue = string.Empty;
      this.m_NVStartupMode.m_sNewParamValue = string.Empty;
      this.m_NVPowerLevel.m_sParamValue = string.Empty;
      this.m_NVPowerLevel.m_sNewParamValue = string.Empty;
      this.m_NVModDepth.m_sParamValue = string.Empty;
      this.m_NVModDepth.m_sNewParamValue = string.Empty;
      this.m_NVStartFreq.m_sParamValue = string.Empty;
      this.m_NVStartFreq.m_sNewParamValue = string.Empty;
      this.m_NVStopFreq.m_sParamValue = string.Empty;
      this.m_NVStopFreq.m_sNewParamValue = string.Empty;
      this.m_NVCenterFreq.m_sParamValue = string.Empty;
      this.m_NVCenterFreq.m_sNewParamValue = string.Empty;
      this.m_NVDiagnosticThreshold.m_sParamValue = string.Empty;
      this.m_NVDiagnosticThreshold.m_sNewParamValue = string.Empty;
      this.m_NVDiagnosticUID.m_sParamValue = string.Empty;
      this.m_NVDiagnosticUID.m_sNewParamValue = string.Empty;
      this.m_NVDiagnosticPowerLevel.m_sParamValue = string.Empty;
      this.m_NVDiagnosticPowerLevel.m_sNewParamValue = string.Empty;
      this.m_NVDiagnosticUIDLastReadValue.m_sParamValue = string.Empty;
      this.m_NVDiagnosticUIDLastReadValue.m_sNewParamValue = string.Empty;
      this.m_NVNetworkKey.m_sParamValue = string.Empty;
      this.m_NVNetworkKey.m_sNewParamValue = string.Empty;
    }
    /// <summary>
    /// Clears the cancel flags on the 25 listed parameters, so later reads of them are not stopped
    /// at their first check.
    /// </summary>
    public void ClearPollableNVParameterCancelUpdateFlags()
    {
      foreach (NVParameter nvParameter in this.m_NVParamsList)
        nvParameter.m_bCancelUpdate = false;
    }
    /// <summary>
    /// The high byte of the 16-bit reply is the signal magnitude. Negated, it becomes dBm, which is
    /// mapped linearly so that -10 gives 100 and -97 gives 10. Example: '12800' gives 12800
    /// &gt;&gt; 8 = 50, signal -50, then 100 - 90 * 40 / 87 = 58.6, rounded to '59'. Nothing clamps
    /// the result: a magnitude of 0 gives '110'. Text that does not parse returns '-1' after
    /// logging.
    /// </summary>
    public static string Convert_dBmToPercent(string l_sReturnedValue)
    {
      float l_fPercent = 0.0f;
      try
      {
        // Convert.ToUInt16 parses decimal text. Negative values or values above 65535 throw and
        // land in the catch.
        short l_iSignal = (short) ((int) Convert.ToUInt16(l_sReturnedValue) >> 8);
        l_iSignal = (short) ((int) l_iSignal * -1);
        l_fPercent = (float) Math.Round(100.0 - 90.0 * (-10.0 - (double) l_iSignal) / 87.0);
      }
      catch (Exception ex)
      {
        l_fPercent = -1f;
        FrmMessageWindow.WriteLine(ex.Message, string.Format("Convert_dBmToPercent()"), FrmMessageWindow.messageType.EXCEPTION);
      }
      // Returned as text, because the caller stores it in an NVParameter's string value.
      return Convert.ToString(l_fPercent);
    }
    /// <summary>
    /// Converts a dash-separated hex tuple to the same shape in decimal, for example "0A-1B-FF"
    /// becomes "10-27-255". Callers treat an empty result as a failed conversion. On an exception
    /// the error is logged and an empty string is returned.
    /// </summary>
    public static string ConvertHexTupleToDecStr(string l_sTuple)
    {
      string[] strArray = (string[]) null;
      string l_sResult = string.Empty;
      try
      {
        strArray = l_sTuple.Split(new char[1]
        {
          '-'
        });
        // Each dash-separated field is parsed as hex and rewritten in place as decimal. Dashes go
        // between fields but not after the last one. A field that is not hex throws and empties
        // the whole result.
        for (ushort index = (ushort) 0; (int) index < strArray.Length; ++index)
        {
          strArray[(int) index] = Convert.ToString(Convert.ToInt32(strArray[(int) index], 16));
          if ((int) index < strArray.Length - 1)
            l_sResult += string.Format("{0}-", strArray[(int) index]);
          else
            l_sResult += string.Format("{0}", strArray[(int) index]);
        }
      }
      catch (Exception ex)
      {
        l_sResult = string.Empty;
        FrmMessageWindow.WriteLine(ex.Message, string.Format("Helper_ConvertHexTupleToDecStrStr()"), FrmMessageWindow.messageType.EXCEPTION);
      }
      return l_sResult;
    }
    /// <summary>
    /// These six toggles set the selection flags that MoveSelect, PairingSelect and PairingTarget
    /// read back.
    /// </summary>
    public void DisableMoveSelect()
    {
      this.m_bMoveSelect = false;
    }
    public void DisablePairingSelect()
    {
      this.m_bPairingSelect = false;
    }
    public void DisablePairingTarget()
    {
      this.m_bPairingTarget = false;
    }
    public void EnableMoveSelect()
    {
      this.m_bMoveSelect = true;
    }
    public void EnablePairingSelect()
    {
      this.m_bPairingSelect = true;
    }
    public void EnablePairingTarget()
    {
      this.m_bPairingTarget = true;
    }
    /// <summary>
    /// Asks the node for its firmware status string and parses it, making up to 3 attempts. An
    /// attempt counts only if the wait signals, the reply passes CheckGetNVParamQuery and
    /// ParseFirmwareVersionInfo succeeds. A parse failure forces another attempt. Returns true when
    /// one attempt succeeded.
    /// </summary>
    public bool GetFirmwareVersion(RPSerialPort l_RPSerialPort)
    {
      bool l_bSerialPortEvent = false;
      bool l_bValidReply = false;
      ushort l_iAttempt = (ushort) 0;
      while (!l_bSerialPortEvent && (int) l_iAttempt < 3)
      {
        // Checked before each send, so a cancel raised during a wait takes effect at the next
        // attempt. The flag is reset here, so it cancels only once.
        if (this.m_NVFirmwareVersion.m_bCancelUpdate)
        {
          this.m_NVFirmwareVersion.m_bCancelUpdate = false;
          l_bSerialPortEvent = false;
          FrmMessageWindow.WriteLine(string.Format("\t->Cancelled Transaction..."), null, FrmMessageWindow.messageType.INFO);
          break;
        }
        if ((int) l_iAttempt >= 1)
        {
          FrmMessageWindow.WriteLine(string.Format("\t->Retrying..."), null, FrmMessageWindow.messageType.INFO);
        }
        // Each attempt gets a fresh number, so a late reply to an earlier attempt fails the
        // sequence check instead of being accepted.
        ushort nextSequenceNumber = this.GetNextSequenceNumber();
        // The port is readied with this parameter's expected message count before the request goes
        // out. The reply is then read from MessagePool.
        l_RPSerialPort.ReadySerialPort(this.m_NVFirmwareVersion.m_iNumExpRetMsgs);
        l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetRemoteVMStatMsg(this.m_MacAddr.GetDecString('-'), (ushort) 6, nextSequenceNumber));
        // WaitOne returns false after 2000 ms without a signal, and that counts as a failed
        // attempt.
        l_bSerialPortEvent = l_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
        if (l_bSerialPortEvent && l_RPSerialPort.MessagePool.Count > 0)
        {
          l_bValidReply = ElriRenNode.CheckGetNVParamQuery(l_RPSerialPort, this.m_NVFirmwareVersion, nextSequenceNumber);
          if (l_bValidReply)
          {
            try
            {
              // Element 0 is the status text. The last element is the sequence number, which has
              // already been checked.
              this.m_NVFirmwareVersion.m_sParamValue = (string) l_RPSerialPort.MessagePool[0];
              if (!this.ParseFirmwareVersionInfo())
                l_bSerialPortEvent = false;
            }
            catch (Exception ex)
            {
              l_bSerialPortEvent = false;
              l_bValidReply = false;
              FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("GetFirmwareVersion()"), FrmMessageWindow.messageType.EXCEPTION);
            }
          }
          else
            l_bSerialPortEvent = false;
        }
        else
          l_bSerialPortEvent = false;
        l_iAttempt = (ushort) ((uint) l_iAttempt + 1U);
      }
      // True only if the final attempt produced a valid reply that parsed.
      return l_bSerialPortEvent;
    }
    /// <summary>
    /// Uses the same retry and validation loop as GetFirmwareVersion, but for the last diagnostic
    /// UID. The raw reply text is stored without parsing.
    /// </summary>
    public bool GetLastDiagnosticUID(RPSerialPort l_RPSerialPort)
    {
      bool l_bSerialPortEvent = false;
      bool l_bValidReply = false;
      ushort l_iAttempt = (ushort) 0;
      while (!l_bSerialPortEvent && (int) l_iAttempt < 3)
      {
        if (this.m_NVDiagnosticUIDLastReadValue.m_bCancelUpdate)
        {
          this.m_NVDiagnosticUIDLastReadValue.m_bCancelUpdate = false;
          l_bSerialPortEvent = false;
          FrmMessageWindow.WriteLine(string.Format("\t->Cancelled Transaction..."), null, FrmMessageWindow.messageType.INFO);
          break;
        }
        if ((int) l_iAttempt >= 1)
        {
          FrmMessageWindow.WriteLine(string.Format("\t->Retrying..."), null, FrmMessageWindow.messageType.INFO);
        }
        ushort nextSequenceNumber = this.GetNextSequenceNumber();
        l_RPSerialPort.ReadySerialPort(this.m_NVDiagnosticUIDLastReadValue.m_iNumExpRetMsgs);
        // Code 13 is the code this class built m_NVDiagnosticUIDLastReadValue with.
        l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetLastDiagnosticUIDMsg(this.m_MacAddr.GetDecString('-'), (ushort) 13, nextSequenceNumber));
        l_bSerialPortEvent = l_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
        if (l_bSerialPortEvent && l_RPSerialPort.MessagePool.Count > 0)
        {
          l_bValidReply = ElriRenNode.CheckGetNVParamQuery(l_RPSerialPort, this.m_NVDiagnosticUIDLastReadValue, nextSequenceNumber);
          if (l_bValidReply)
          {
            try
            {
              this.m_NVDiagnosticUIDLastReadValue.m_sParamValue = (string) l_RPSerialPort.MessagePool[0];
            }
            catch (Exception ex)
            {
              l_bSerialPortEvent = false;
              l_bValidReply = false;
              FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("GetLastDiagnosticUID()"), FrmMessageWindow.messageType.EXCEPTION);
            }
          }
          else
            l_bSerialPortEvent = false;
        }
        else
          l_bSerialPortEvent = false;
        l_iAttempt = (ushort) ((uint) l_iAttempt + 1U);
      }
      return l_bSerialPortEvent;
    }
    /// <summary>
    /// Reads the network ID, which arrives as decimal text, and stores it as uppercase hex. A
    /// cancel on either the network ID or the channel parameter stops the loop and clears both
    /// flags.
    /// </summary>
    public bool GetNetworkID(RPSerialPort l_RPSerialPort)
    {
      bool l_bSerialPortEvent = false;
      bool l_bValidReply = false;
      ushort l_iAttempt = (ushort) 0;
      while (!l_bSerialPortEvent && (int) l_iAttempt < 3)
      {
        if (this.m_NVNetworkID.m_bCancelUpdate || this.m_NVChannel.m_bCancelUpdate)
        {
          this.m_NVNetworkID.m_bCancelUpdate = false;
          this.m_NVChannel.m_bCancelUpdate = false;
          l_bSerialPortEvent = false;
          FrmMessageWindow.WriteLine(string.Format("\t->Cancelled Transaction..."), null, FrmMessageWindow.messageType.INFO);
          break;
        }
        if ((int) l_iAttempt >= 1)
        {
          FrmMessageWindow.WriteLine(string.Format("\t->Retrying..."), null, FrmMessageWindow.messageType.INFO);
        }
        ushort nextSequenceNumber = this.GetNextSequenceNumber();
        l_RPSerialPort.ReadySerialPort(this.m_NVNetworkID.m_iNumExpRetMsgs);
        // Code 3 is the code m_NVNetworkID was built with.
        l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetRemoteNVParamMsg(this.m_MacAddr.GetDecString('-'), (ushort) 3, nextSequenceNumber));
        l_bSerialPortEvent = l_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
        if (l_bSerialPortEvent && l_RPSerialPort.MessagePool.Count > 0)
        {
          l_bValidReply = ElriRenNode.CheckGetNVParamQuery(l_RPSerialPort, this.m_NVNetworkID, nextSequenceNumber);
          if (l_bValidReply)
          {
            try
            {
              // Example: a reply of '4660' becomes '1234', and '255' becomes 'ff' and then 'FF'.
              // Non-numeric text throws and fails the attempt.
              this.m_NVNetworkID.m_sParamValue = Convert.ToString(Convert.ToInt32((string) l_RPSerialPort.MessagePool[0]), 16);
              this.m_NVNetworkID.m_sParamValue = this.m_NVNetworkID.m_sParamValue.ToUpper();
            }
            catch (Exception ex)
            {
              l_bSerialPortEvent = false;
              l_bValidReply = false;
              FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("GetNetworkIDChannel()"), FrmMessageWindow.messageType.EXCEPTION);
            }
          }
          else
            l_bSerialPortEvent = false;
        }
        else
          l_bSerialPortEvent = false;
        l_iAttempt = (ushort) ((uint) l_iAttempt + 1U);
      }
      return l_bSerialPortEvent;
    }
    /// <summary>
    /// A generic read for any parameter. The request carries the parameter's own code, and the
    /// first reply element is stored unchanged as its current value.
    /// </summary>
    public bool GetNVParameter(RPSerialPort l_RPSerialPort, NVParameter l_NVParam)
    {
      bool l_bSerialPortEvent = false;
      bool l_bValidReply = false;
      ushort l_iAttempt = (ushort) 0;
      while (!l_bSerialPortEvent && (int) l_iAttempt < 3)
      {
        if (l_NVParam.m_bCancelUpdate)
        {
          l_NVParam.m_bCancelUpdate = false;
          l_bSerialPortEvent = false;
          FrmMessageWindow.WriteLine(string.Format("\t->Cancelled Transaction..."), null, FrmMessageWindow.messageType.INFO);
          break;
        }
        if ((int) l_iAttempt >= 1)
        {
          FrmMessageWindow.WriteLine(string.Format("\t->Retrying..."), null, FrmMessageWindow.messageType.INFO);
        }
        ushort nextSequenceNumber = this.GetNextSequenceNumber();
        l_RPSerialPort.ReadySerialPort(l_NVParam.m_iNumExpRetMsgs);
        // Because the code comes from the parameter, this one loop serves every parameter, with
        // the same cancel, retry and sequence checks.
        l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetRemoteNVParamMsg(this.m_MacAddr.GetDecString('-'), (ushort) l_NVParam.m_NVParamValue, nextSequenceNumber));
        l_bSerialPortEvent = l_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
        if (l_bSerialPortEvent && l_RPSerialPort.MessagePool.Count > 0)
        {
          l_bValidReply = ElriRenNode.CheckGetNVParamQuery(l_RPSerialPort, l_NVParam, nextSequenceNumber);
          if (l_bValidReply)
          {
            try
            {
              l_NVParam.m_sParamValue = (string) l_RPSerialPort.MessagePool[0];
            }
            catch (Exception ex)
            {
              l_bSerialPortEvent = false;
              l_bValidReply = false;
              FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("GetNVParameter()"), FrmMessageWindow.messageType.EXCEPTION);
            }
          }
          else
            l_bSerialPortEvent = false;
        }
        else
          l_bSerialPortEvent = false;
        l_iAttempt = (ushort) ((uint) l_iAttempt + 1U);
      }
      return l_bSerialPortEvent;
    }
    /// <summary>
    /// Reads the script name and link quality in one status request. The reply holds the name, the
    /// raw signal word and the sequence number. The name is then parsed for script version,
    /// hardware configuration and region, and a parse failure forces another attempt.
    /// </summary>
    public bool GetScriptNameLinkQuality(RPSerialPort l_RPSerialPort)
    {
      bool l_bSerialPortEvent = false;
      bool l_bValidReply = false;
      ushort l_iAttempt = (ushort) 0;
      while (!l_bSerialPortEvent && (int) l_iAttempt < 3)
      {
        if (this.m_NVFirmwareVersion.m_bCancelUpdate || this.m_NVLinkQuality.m_bCancelUpdate)
        {
          this.m_NVScriptName.m_bCancelUpdate = false;
          this.m_NVLinkQuality.m_bCancelUpdate = false;
          l_bSerialPortEvent = false;
          FrmMessageWindow.WriteLine(string.Format("\t->Cancelled Transaction..."), null, FrmMessageWindow.messageType.INFO);
          break;
        }
        if ((int) l_iAttempt >= 1)
        {
          FrmMessageWindow.WriteLine(string.Format("\t->Retrying..."), null, FrmMessageWindow.messageType.INFO);
        }
        ushort nextSequenceNumber = this.GetNextSequenceNumber();
        l_RPSerialPort.ReadySerialPort(this.m_NVScriptName.m_iNumExpRetMsgs);
        // Status code 10 is the code both m_NVScriptName and m_NVLinkQuality were built with.
        l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetRemoteVMStatMsg(this.m_MacAddr.GetDecString('-'), (ushort) 10, nextSequenceNumber));
        l_bSerialPortEvent = l_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
        if (l_bSerialPortEvent && l_RPSerialPort.MessagePool.Count > 0)
        {
          l_bValidReply = ElriRenNode.CheckGetNVParamQuery(l_RPSerialPort, this.m_NVScriptName, nextSequenceNumber);
          if (l_bValidReply)
          {
            try
            {
              this.m_NVScriptName.m_sParamValue = (string) l_RPSerialPort.MessagePool[0];
              // Element 1 becomes a percentage. A bad value there yields '-1' rather than an
              // exception, so in this block only the name parse can fail the attempt.
              this.m_NVLinkQuality.m_sParamValue = ElriRenNode.Convert_dBmToPercent((string) l_RPSerialPort.MessagePool[1]);
              if (!this.ParseScriptVersionInfo())
                l_bSerialPortEvent = false;
            }
            catch (Exception ex)
            {
              l_bSerialPortEvent = false;
              l_bValidReply = false;
              FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("GetNetworkIDChannel()"), FrmMessageWindow.messageType.EXCEPTION);
            }
          }
          else
            l_bSerialPortEvent = false;
        }
        else
          l_bSerialPortEvent = false;
        l_iAttempt = (ushort) ((uint) l_iAttempt + 1U);
      }
      return l_bSerialPortEvent;
    }
    /// <summary>
    /// Checks the firmware status text against the firmware pattern. It then splits the text on
    /// commas and reads six fields in order: version, build date, firmware type, encryption type,
    /// processor type and platform type. Each field has its own try, so each bad field is logged on
    /// its own. Any error resets all six, and the method returns true only when every field parsed.
    /// </summary>
    public bool ParseFirmwareVersionInfo()
    {
      bool l_bError = false;
      string[] strArray = (string[]) null;
      System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator) null;
      try
      {
        // The match only gates the parse. The values come from a comma split of the same text and
        // are read in order.
        ElriRenNode.m_RegMatch = Regex.Match(this.m_NVFirmwareVersion.m_sParamValue, ElriRenNode.m_sFirmwareInfoPattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (ElriRenNode.m_RegMatch.Success)
        {
          strArray = this.m_NVFirmwareVersion.m_sParamValue.Split(new char[1]
          {
            ','
          });
          enumerator = strArray.GetEnumerator();
          try
          {
            enumerator.MoveNext();
            // The first field, for example '2.8.1', must be valid System.Version text.
            this.m_FirmwareVersion = new System.Version((string) enumerator.Current);
          }
          catch (Exception ex)
          {
            l_bError = true;
            FrmMessageWindow.WriteLine(string.Format("Could not parse firmware version - {0}", ex.Message), string.Format("ParseFirmwareVersionInfo()"), FrmMessageWindow.messageType.EXCEPTION);
          }
          try
          {
            enumerator.MoveNext();
            this.m_sFirmwareBuildDate = (string) enumerator.Current;
            // Removes every '(' and ')', so only the text between them is kept.
            this.m_sFirmwareBuildDate = string.Join("", this.m_sFirmwareBuildDate.Split(ElriRenNode.chars));
          }
          catch (Exception ex)
          {
            l_bError = true;
            FrmMessageWindow.WriteLine(string.Format("Could not parse firmware build date - {0}", ex.Message), string.Format("ParseFirmwareVersionInfo()"), FrmMessageWindow.messageType.EXCEPTION);
          }
          try
          {
            enumerator.MoveNext();
            // Enum.Parse accepts the numeric text the node sends, so '1' gives RELEASE. A number
            // such as '7' parses but is not a defined member, so IsDefined turns it into UNKNOWN
            // and an error. '300' overflows the byte and lands in the catch.
            this.m_FirmwareType = (ElriRenNode.SLFirmwareType) Enum.Parse(typeof (ElriRenNode.SLFirmwareType), (string) enumerator.Current);
            if (!Enum.IsDefined(typeof (ElriRenNode.SLFirmwareType), this.m_FirmwareType))
            {
              this.m_FirmwareType = ElriRenNode.SLFirmwareType.UNKNOWN;
              l_bError = true;
            }
          }
          catch (Exception ex)
          {
            l_bError = true;
            FrmMessageWindow.WriteLine(string.Format("Could not parse firmware type - {0}", ex.Message), string.Format("ParseFirmwareVersionInfo()"), FrmMessageWindow.messageType.EXCEPTION);
          }
          try
          {
            enumerator.MoveNext();
            this.m_EncryptType = (ElriRenNode.SLEncryptType) Enum.Parse(typeof (ElriRenNode.SLEncryptType), (string) enumerator.Current);
            if (!Enum.IsDefined(typeof (ElriRenNode.SLEncryptType), this.m_EncryptType))
            {
              this.m_EncryptType = ElriRenNode.SLEncryptType.UNKNOWN;
              l_bError = true;
            }
          }
          catch (Exception ex)
          {
            l_bError = true;
            FrmMessageWindow.WriteLine(string.Format("Could not parse supported encryption type - {0}", ex.Message), string.Format("ParseFirmwareVersionInfo()"), FrmMessageWindow.messageType.EXCEPTION);
          }
          try
          {
            enumerator.MoveNext();
            this.m_ProcessorType = (ElriRenNode.SLProcessorType) Enum.Parse(typeof (ElriRenNode.SLProcessorType), (string) enumerator.Current);
            if (!Enum.IsDefined(typeof (ElriRenNode.SLProcessorType), this.m_ProcessorType))
            {
              this.m_ProcessorType = ElriRenNode.SLProcessorType.UNKNOWN;
              l_bError = true;
            }
          }
          catch (Exception ex)
          {
            l_bError = true;
            FrmMessageWindow.WriteLine(string.Format("Could not parse processor type - {0}", ex.Message), string.Format("ParseFirmwareVersionInfo()"), FrmMessageWindow.messageType.EXCEPTION);
          }
          try
          {
            enumerator.MoveNext();
            // Example: '27' gives SM220, the platform that most Supports* checks require.
            this.m_PlatformType = (ElriRenNode.SLPlatformType) Enum.Parse(typeof (ElriRenNode.SLPlatformType), (string) enumerator.Current);
            if (!Enum.IsDefined(typeof (ElriRenNode.SLPlatformType), this.m_PlatformType))
            {
              this.m_PlatformType = ElriRenNode.SLPlatformType.UNKNOWN;
              l_bError = true;
            }
          }
          catch (Exception ex)
          {
            l_bError = true;
            FrmMessageWindow.WriteLine(string.Format("Could not parse platform type - {0}", ex.Message), string.Format("ParseFirmwareVersionInfo()"), FrmMessageWindow.messageType.EXCEPTION);
          }
        }
        else
          l_bError = true;
      }
      catch (Exception ex)
      {
        l_bError = true;
        FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("ParseFirmwareVersionInfo()"), FrmMessageWindow.messageType.EXCEPTION);
      }
      // Reset in one block, so the Supports* checks see either a full identity or none, never a
      // half-parsed reply.
      if (l_bError)
      {
        this.m_FirmwareVersion = null;
        this.m_sFirmwareBuildDate = string.Empty;
        this.m_FirmwareType = ElriRenNode.SLFirmwareType.UNKNOWN;
        this.m_EncryptType = ElriRenNode.SLEncryptType.UNKNOWN;
        this.m_ProcessorType = ElriRenNode.SLProcessorType.UNKNOWN;
        this.m_PlatformType = ElriRenNode.SLPlatformType.UNKNOWN;
      }
      return !l_bError;
    }
    /// <summary>
    /// Checks the script name against the script pattern, splits it on underscores and reads the
    /// pieces from the end. The order is build, minor and major (digits only, so 'v3' gives 3),
    /// then the hex configuration field. Example: 'ab_cd_t1_21_v3_1_0' gives version 3.1.0,
    /// hardware SM220_CONFIG and region REGION_NZ. Returns true only when no step failed.
    /// </summary>
    public bool ParseScriptVersionInfo()
    {
      bool l_bError = false;
      string[] strArray = (string[]) null;
      System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator) null;
      string l_sMajor = string.Empty;
      string l_sMinor = string.Empty;
      string l_sBuild = string.Empty;
      try
      {
        ElriRenNode.m_RegMatch = Regex.Match(this.m_NVScriptName.m_sParamValue, ElriRenNode.m_sScriptNamePattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (ElriRenNode.m_RegMatch.Success)
        {
          strArray = this.m_NVScriptName.m_sParamValue.Split(new char[1]
          {
            '_'
          });
          // Reversing lets the parse read from the end of the name, so the version numbers come
          // first.
          Array.Reverse((Array) strArray);
          enumerator = strArray.GetEnumerator();
          try
          {
            enumerator.MoveNext();
            string l_sField = (string) enumerator.Current;
            // Keeps digits only. A field with no digits leaves its part empty, which the version
            // step below rejects.
            for (int index = 0; index < l_sField.Length; ++index)
            {
              char ch = l_sField[index];
              if (char.IsDigit(ch))
                l_sBuild += ch;
            }
          }
          catch (Exception ex)
          {
            l_bError = true;
            FrmMessageWindow.WriteLine(string.Format("Could not parse build version - {0}", ex.Message), string.Format("ParseScriptVersionInfo()"), FrmMessageWindow.messageType.EXCEPTION);
          }
          try
          {
            enumerator.MoveNext();
            string l_sField = (string) enumerator.Current;
            for (int index = 0; index < l_sField.Length; ++index)
            {
              char ch = l_sField[index];
              if (char.IsDigit(ch))
                l_sMinor += ch;
            }
          }
          catch (Exception ex)
          {
            l_bError = true;
            FrmMessageWindow.WriteLine(string.Format("Could not parse minor version - {0}", ex.Message), string.Format("ParseScriptVersionInfo()"), FrmMessageWindow.messageType.EXCEPTION);
          }
          try
          {
            enumerator.MoveNext();
            string l_sField = (string) enumerator.Current;
            for (int index = 0; index < l_sField.Length; ++index)
            {
              char ch = l_sField[index];
              if (char.IsDigit(ch))
                l_sMajor += ch;
            }
          }
          catch (Exception ex)
          {
            l_bError = true;
            FrmMessageWindow.WriteLine(string.Format("Could not parse major version - {0}", ex.Message), string.Format("ParseScriptVersionInfo()"), FrmMessageWindow.messageType.EXCEPTION);
          }
          try
          {
            // Example: major '3', minor '1' and build '0' give '3.1.0'. An empty part gives text
            // such as '3..0', which System.Version rejects, so the parse is marked as failed.
            this.m_ScriptVersion = new System.Version(string.Format("{0}.{1}.{2}", l_sMajor, l_sMinor, l_sBuild));
          }
          catch (Exception ex)
          {
            l_bError = true;
            FrmMessageWindow.WriteLine(string.Format("Could not build version string - {0}", ex.Message), string.Format("ParseScriptVersionInfo()"), FrmMessageWindow.messageType.EXCEPTION);
          }
          try
          {
            enumerator.MoveNext();
            // The field is hex. Example: '21' is 0x21 = 33. 33 & 15 = 1 gives SM220_CONFIG, and
            // (33 & 240) >> 4 = 2 gives REGION_NZ. Nibble values with no enum member, such as 5 to
            // 15, become UNKNOWN without counting as an error.
            short l_iCode = (short) Convert.ToUInt16((string) enumerator.Current, 16);
            short l_iHardwareConfig = (short) ((int) l_iCode & 15);
            this.m_HardwareConfigType = (ElriRenNode.SLHardwareConfigType) (byte) l_iHardwareConfig;
            if (!Enum.IsDefined(typeof (ElriRenNode.SLHardwareConfigType), this.m_HardwareConfigType))
              this.m_HardwareConfigType = ElriRenNode.SLHardwareConfigType.UNKNOWN;
            short l_iRegion = (short) (((int) l_iCode & 240) >> 4);
            this.m_RegionType = (ElriRenNode.SLRegionType) (byte) l_iRegion;
            if (!Enum.IsDefined(typeof (ElriRenNode.SLRegionType), this.m_RegionType))
              this.m_RegionType = ElriRenNode.SLRegionType.UNKNOWN;
          }
          catch (Exception ex)
          {
            l_bError = true;
            FrmMessageWindow.WriteLine(string.Format("Could not parse region code - {0}", ex.Message), string.Format("ParseScriptVersionInfo()"), FrmMessageWindow.messageType.EXCEPTION);
          }
        }
        else
          l_bError = true;
      }
      catch (Exception ex)
      {
        l_bError = true;
        FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("ParseScriptVersionInfo()"), FrmMessageWindow.messageType.EXCEPTION);
      }
      // On error only the script-derived fields are reset. The firmware fields are left as they
      // are.
      if (l_bError)
      {
        this.m_ScriptVersion = null;
        this.m_RegionType = ElriRenNode.SLRegionType.UNKNOWN;
        this.m_HardwareConfigType = ElriRenNode.SLHardwareConfigType.UNKNOWN;
      }
      return !l_bError;
    }
    /// <summary>
    /// Sends the request to change the node's RS485 forwarding state and checks the first reply
    /// element. A temporary 3-message parameter supplies the expected count to the port and to
    /// CheckGetNVParamQuery, and is disposed when the using block ends. There is no cancel check,
    /// and up to 3 attempts are made.
    /// </summary>
    public bool SetRemoteFwdRS485MsgState(RPSerialPort l_RPSerialPort)
    {
      bool l_bSerialPortEvent = false;
      using (NVParameter nvParameter = new NVParameter((NVParameter.statusCode) (ushort) 10, false, false, string.Empty, (ushort) 3, (NVParameter.UpdateParamDelegate) null))
      {
        // Nodes that pass SupportsStateChangeRequestBools must answer 'True'. All others must echo
        // 'FWD_RS485_MSGS'. Before a firmware parse the check is false, so the second text is
        // expected.
        nvParameter.m_sNewParamValue = !this.SupportsStateChangeRequestBools ? string.Format("FWD_RS485_MSGS") : string.Format("True");
        ushort l_iAttempt = 0;
        for (; !l_bSerialPortEvent && (int) l_iAttempt < 3; l_iAttempt = (ushort) ((uint) l_iAttempt + 1U))
        {
          if ((int) l_iAttempt >= 1)
          {
            FrmMessageWindow.WriteLine(string.Format("\t->Retrying..."), null, FrmMessageWindow.messageType.INFO);
          }
          ushort nextSequenceNumber = this.GetNextSequenceNumber();
          l_RPSerialPort.ReadySerialPort(nvParameter.NumExpectedReturnMessages);
          l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildSetRemoteFwdRS485MsgState(this.m_MacAddr.GetDecString('-'), (ushort) 10, nextSequenceNumber));
          l_bSerialPortEvent = l_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
          if (l_bSerialPortEvent && l_RPSerialPort.MessagePool.Count > 0)
          {
            bool l_bValidReply = ElriRenNode.CheckGetNVParamQuery(l_RPSerialPort, nvParameter, nextSequenceNumber);
            if (l_bValidReply)
            {
              try
              {
                if (string.Compare(nvParameter.m_sNewParamValue, (string) l_RPSerialPort.MessagePool[0]) != 0)
                  l_bSerialPortEvent = false;
              }
              catch (Exception ex)
              {
                l_bSerialPortEvent = false;
                FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("SetRemoteFwdRS485MsgState()"), FrmMessageWindow.messageType.EXCEPTION);
              }
            }
            else
              l_bSerialPortEvent = false;
          }
          else
          {
            l_bSerialPortEvent = false;
            // Both a timeout and an empty MessagePool end up here and are logged as a fault before
            // the next attempt.
            FrmMessageWindow.WriteLine(string.Format("Timed out/or no data returned, while requesting set RS485 forward message state!"), string.Format("SetRemoteFwdRS485MsgState()"), FrmMessageWindow.messageType.FAULT);
          }
        }
      }
      return l_bSerialPortEvent;
    }
    /// <summary>
    /// Writes the threshold and confirms it by reading it back. The write request goes out without
    /// a sequence number and its reply is not checked. After a 250 ms pause, a read-back with a new
    /// sequence number must echo m_sNewParamValue exactly. Up to 3 attempts are made, and a final
    /// failure is logged.
    /// </summary>
    public bool SetRemoteNVParamDiagnosticThreshold(RPSerialPort l_RPSerialPort, NVParameter l_NVParam)
    {
      bool l_bSerialPortEvent = false;
      ushort l_iAttempt = 0;
      while (!l_bSerialPortEvent && (int) l_iAttempt < 3)
      {
        if ((int) l_iAttempt >= 1)
        {
          FrmMessageWindow.WriteLine(string.Format("\t->Retrying..."), null, FrmMessageWindow.messageType.INFO);
        }
        // One message is expected for the write. The port is readied again with the parameter's
        // own count before the read-back request.
        l_RPSerialPort.ReadySerialPort(1);
        l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildSetRemoteNVParamNetworkIDMsg(this.m_MacAddr.GetDecString('-'), (ushort) l_NVParam.m_NVParamValue, l_NVParam.m_sNewParamValue));
        Thread.Sleep(250);
        ushort nextSequenceNumber = this.GetNextSequenceNumber();
        l_RPSerialPort.ReadySerialPort(l_NVParam.m_iNumExpRetMsgs);
        l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetRemoteNVParamMsg(this.m_MacAddr.GetDecString('-'), (ushort) l_NVParam.m_NVParamValue, nextSequenceNumber));
        l_bSerialPortEvent = l_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
        if (l_bSerialPortEvent && l_RPSerialPort.MessagePool.Count > 0)
        {
          bool l_bValidReply = ElriRenNode.CheckGetNVParamQuery(l_RPSerialPort, l_NVParam, nextSequenceNumber);
          if (l_bValidReply)
          {
            try
            {
              if (string.Compare(l_NVParam.m_sNewParamValue, (string) l_RPSerialPort.MessagePool[0]) != 0)
                l_bSerialPortEvent = false;
            }
            catch (Exception ex)
            {
              l_bSerialPortEvent = false;
              FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("SetRemoteNVParamDiagnosticThreshold()"), FrmMessageWindow.messageType.EXCEPTION);
            }
          }
          else
            l_bSerialPortEvent = false;
        }
        else
        {
          l_bSerialPortEvent = false;
          FrmMessageWindow.WriteLine(string.Format("Timed out/or no data returned, while requesting return data to verify update write!"), string.Format("SetRemoteNVParamDiagnosticThreshold()"), FrmMessageWindow.messageType.FAULT);
        }
        l_iAttempt = (ushort) ((uint) l_iAttempt + 1U);
      }
      // After all attempts fail, l_iAttempt is 3 here, and the log shows that count.
      if (!l_bSerialPortEvent)
      {
        FrmMessageWindow.WriteLine(string.Format("Failed to update NVParameter within {0} retries.", l_iAttempt), string.Format("SetRemoteNVParamDiagnosticThreshold()"), FrmMessageWindow.messageType.INFO);
      }
      return l_bSerialPortEvent;
    }
    /// <summary>
    /// Converts the pending hex tuple to decimal, writes it, and reads it back. The reply is
    /// converted the same way before comparing, so 'a-b' and '0A-0B' both match '10-11'. If the
    /// pending value does not convert, the loop stops without sending anything and false is
    /// returned. The log line then shows 0 retries.
    /// </summary>
    public bool SetRemoteNVParamMacAddress(RPSerialPort l_RPSerialPort, NVParameter l_NVParam)
    {
      bool l_bSerialPortEvent = false;
      ushort l_iAttempt = 0;
      string l_sMacAddress = null;
      while (!l_bSerialPortEvent && (int) l_iAttempt < 3)
      {
        if ((int) l_iAttempt >= 1)
        {
          FrmMessageWindow.WriteLine(string.Format("\t->Retrying..."), null, FrmMessageWindow.messageType.INFO);
        }
        l_sMacAddress = ElriRenNode.ConvertHexTupleToDecStr(l_NVParam.m_sNewParamValue);
        if (string.Compare(l_sMacAddress, string.Empty) != 0)
        {
          l_RPSerialPort.ReadySerialPort(1);
          l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildSetRemoteNVParamMacAddressMsg(this.m_MacAddr.GetDecString('-'), (ushort) l_NVParam.m_NVParamValue, l_sMacAddress));
          Thread.Sleep(250);
          ushort nextSequenceNumber = this.GetNextSequenceNumber();
          l_RPSerialPort.ReadySerialPort(l_NVParam.m_iNumExpRetMsgs);
          l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetRemoteNVParamMsg(this.m_MacAddr.GetDecString('-'), (ushort) l_NVParam.m_NVParamValue, nextSequenceNumber));
          l_bSerialPortEvent = l_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
          if (l_bSerialPortEvent && l_RPSerialPort.MessagePool.Count > 0)
          {
            bool l_bValidReply = ElriRenNode.CheckGetNVParamQuery(l_RPSerialPort, l_NVParam, nextSequenceNumber);
            if (l_bValidReply)
            {
              try
              {
                // The sent value was checked to be non-empty, so a reply that fails to convert
                // (returning empty) can never match it.
                if (string.Compare(l_sMacAddress, ElriRenNode.ConvertHexTupleToDecStr((string) l_RPSerialPort.MessagePool[0])) != 0)
                  l_bSerialPortEvent = false;
              }
              catch (Exception ex)
              {
                l_bSerialPortEvent = false;
                FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("SetRemoteNVParamMacAddress()"), FrmMessageWindow.messageType.EXCEPTION);
              }
            }
            else
              l_bSerialPortEvent = false;
          }
          else
          {
            l_bSerialPortEvent = false;
            FrmMessageWindow.WriteLine(string.Format("Timed out/or no data returned, while requesting return data to verify update write!"), string.Format("SetRemoteNVParamMacAddress()"), FrmMessageWindow.messageType.FAULT);
          }
        }
        else
          break;
        l_iAttempt = (ushort) ((uint) l_iAttempt + 1U);
      }
      if (!l_bSerialPortEvent)
      {
        FrmMessageWindow.WriteLine(string.Format("Failed to update NVParameter within {0} retries.", l_iAttempt), string.Format("SetRemoteNVParamMacAddress()"), FrmMessageWindow.messageType.INFO);
      }
      return l_bSerialPortEvent;
    }
    /// <summary>
    /// The reverse of GetNetworkID. The pending hex text becomes decimal text, for example '1234'
    /// becomes '4660', and the read-back must equal that decimal text. Text that is not hex, or
    /// that exceeds FFFF, throws in the conversion. The loop then ends without sending anything and
    /// returns false.
    /// </summary>
    public bool SetRemoteNVParamNetworkID(RPSerialPort l_RPSerialPort, NVParameter l_NVParam)
    {
      bool l_bSerialPortEvent = false;
      ushort l_iAttempt = 0;
      string l_sNetworkID = null;
      while (!l_bSerialPortEvent && (int) l_iAttempt < 3)
      {
        if ((int) l_iAttempt >= 1)
        {
          FrmMessageWindow.WriteLine(string.Format("\t->Retrying..."), null, FrmMessageWindow.messageType.INFO);
        }
        try
        {
          l_sNetworkID = Convert.ToString(Convert.ToUInt16(l_NVParam.m_sNewParamValue, 16));
        }
        catch (Exception ex)
        {
          FrmMessageWindow.WriteLine(string.Format("Network ID could not be converted! - {0}", ex.Message), string.Format("SetRemoteNVParamNetworkID()"), FrmMessageWindow.messageType.EXCEPTION);
          break;
        }
        l_RPSerialPort.ReadySerialPort(1);
        l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildSetRemoteNVParamNetworkIDMsg(this.m_MacAddr.GetDecString('-'), (ushort) l_NVParam.m_NVParamValue, l_sNetworkID));
        Thread.Sleep(250);
        ushort nextSequenceNumber = this.GetNextSequenceNumber();
        l_RPSerialPort.ReadySerialPort(l_NVParam.m_iNumExpRetMsgs);
        l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetRemoteNVParamMsg(this.m_MacAddr.GetDecString('-'), (ushort) l_NVParam.m_NVParamValue, nextSequenceNumber));
        l_bSerialPortEvent = l_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
        if (l_bSerialPortEvent && l_RPSerialPort.MessagePool.Count > 0)
        {
          bool l_bValidReply = ElriRenNode.CheckGetNVParamQuery(l_RPSerialPort, l_NVParam, nextSequenceNumber);
          if (l_bValidReply)
          {
            try
            {
              // The node reports the ID in decimal, so the comparison is against the converted
              // text and not the hex the user entered.
              if (string.Compare(l_sNetworkID, (string) l_RPSerialPort.MessagePool[0]) != 0)
                l_bSerialPortEvent = false;
            }
            catch (Exception ex)
            {
              l_bSerialPortEvent = false;
              FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("SetRemoteNVParamNetworkID()"), FrmMessageWindow.messageType.EXCEPTION);
            }
          }
          else
            l_bSerialPortEvent = false;
        }
        else
        {
          l_bSerialPortEvent = false;
          FrmMessageWindow.WriteLine(string.Format("Timed out/or no data returned, while requesting return data to verify update write!"), string.Format("SetRemoteNVParamNetworkID()"), FrmMessageWindow.messageType.FAULT);
        }
        l_iAttempt = (ushort) ((uint) l_iAttempt + 1U);
      }
      if (!l_bSerialPortEvent)
      {
        FrmMessageWindow.WriteLine(string.Format("Failed to update NVParameter within {0} retries.", l_iAttempt), string.Format("SetRemoteNVParamNetworkID()"), FrmMessageWindow.messageType.INFO);
      }
      return l_bSerialPortEvent;
    }
    /// <summary>
    /// Sends the key in a single request that carries a sequence number, with no separate write and
    /// read-back. Success means the first reply element is 'True'.
    /// </summary>
    public bool SetRemoteNVParamNetworkKey(RPSerialPort l_RPSerialPort, NVParameter l_NVParam)
    {
      bool l_bSerialPortEvent = false;
      ushort l_iAttempt = 0;
      while (!l_bSerialPortEvent && (int) l_iAttempt < 3)
      {
        if ((int) l_iAttempt >= 1)
        {
          FrmMessageWindow.WriteLine(string.Format("\t->Retrying..."), null, FrmMessageWindow.messageType.INFO);
        }
        ushort nextSequenceNumber = this.GetNextSequenceNumber();
        l_RPSerialPort.ReadySerialPort(l_NVParam.m_iNumExpRetMsgs);
        l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildSetRemoteNetworkKey(this.m_MacAddr.GetDecString('-'), (ushort) 10, l_NVParam.m_sNewParamValue, nextSequenceNumber));
        l_bSerialPortEvent = l_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
        if (l_bSerialPortEvent && l_RPSerialPort.MessagePool.Count > 0)
        {
          bool l_bValidReply = ElriRenNode.CheckGetNVParamQuery(l_RPSerialPort, l_NVParam, nextSequenceNumber);
          if (l_bValidReply)
          {
            try
            {
              // Any text other than exactly 'True', including 'true', counts as a failure, because
              // the comparison is case-sensitive.
              if (string.Compare(string.Format("True"), (string) l_RPSerialPort.MessagePool[0]) != 0)
                l_bSerialPortEvent = false;
            }
            catch (Exception ex)
            {
              l_bSerialPortEvent = false;
              FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("SetRemoteNVParamDiagnosticThreshold()"), FrmMessageWindow.messageType.EXCEPTION);
            }
          }
          else
            l_bSerialPortEvent = false;
        }
        else
        {
          l_bSerialPortEvent = false;
          FrmMessageWindow.WriteLine(string.Format("Timed out/or no data returned, while requesting return data to verify update write!"), string.Format("SetRemoteNVParamDiagnosticThreshold()"), FrmMessageWindow.messageType.FAULT);
        }
        l_iAttempt = (ushort) ((uint) l_iAttempt + 1U);
      }
      if (!l_bSerialPortEvent)
      {
        FrmMessageWindow.WriteLine(string.Format("Failed to update NVParameter within {0} retries.", l_iAttempt), string.Format("SetRemoteNVParamDiagnosticThreshold()"), FrmMessageWindow.messageType.INFO);
      }
      return l_bSerialPortEvent;
    }
    /// <summary>
    /// Takes the target from the parameter's m_sParamValue. An empty value is sent as '0-0-1', and
    /// any other value is a hex tuple converted to decimal. The read-back is converted too, so the
    /// case of the hex letters does not matter. A value that will not convert stops the loop before
    /// anything is sent, and false is returned.
    /// </summary>
    public bool SetRemoteNVParamPairing(RPSerialPort l_RPSerialPort, NVParameter l_NVParam)
    {
      bool l_bSerialPortEvent = false;
      ushort l_iAttempt = 0;
      string l_sPairedTo = null;
      while (!l_bSerialPortEvent && (int) l_iAttempt < 3)
      {
        if ((int) l_iAttempt >= 1)
        {
          FrmMessageWindow.WriteLine(string.Format("\t->Retrying..."), null, FrmMessageWindow.messageType.INFO);
        }
        if (l_NVParam.m_sParamValue == string.Empty)
          l_sPairedTo = string.Format("0-0-1");
        else
          l_sPairedTo = ElriRenNode.ConvertHexTupleToDecStr(l_NVParam.m_sParamValue);
        if (string.Compare(l_sPairedTo, string.Empty) == 0)
        {
          FrmMessageWindow.WriteLine(string.Format("Pairing MAC address could not be converted!"), string.Format("SetRemoteNVParamPairing()"), FrmMessageWindow.messageType.EXCEPTION);
          break;
        }
        l_RPSerialPort.ReadySerialPort(1);
        l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildSetRemoteNVParamPairingMsg(this.m_MacAddr.GetDecString('-'), (ushort) l_NVParam.m_NVParamValue, l_sPairedTo));
        Thread.Sleep(250);
        ushort nextSequenceNumber = this.GetNextSequenceNumber();
        l_RPSerialPort.ReadySerialPort(l_NVParam.m_iNumExpRetMsgs);
        l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetRemoteNVParamMsg(this.m_MacAddr.GetDecString('-'), (ushort) l_NVParam.m_NVParamValue, nextSequenceNumber));
        l_bSerialPortEvent = l_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
        if (l_bSerialPortEvent && l_RPSerialPort.MessagePool.Count > 0)
        {
          bool l_bValidReply = ElriRenNode.CheckGetNVParamQuery(l_RPSerialPort, l_NVParam, nextSequenceNumber);
          if (l_bValidReply)
          {
            try
            {
              // l_sPairedTo is non-empty at this point, so an unconvertible reply, which turns
              // into an empty string, always fails the comparison.
              if (string.Compare(l_sPairedTo, ElriRenNode.ConvertHexTupleToDecStr((string) l_RPSerialPort.MessagePool[0])) != 0)
                l_bSerialPortEvent = false;
            }
            catch (Exception ex)
            {
              l_bSerialPortEvent = false;
              FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("SetRemoteNVParamPairing()"), FrmMessageWindow.messageType.EXCEPTION);
            }
          }
          else
            l_bSerialPortEvent = false;
        }
        else
        {
          l_bSerialPortEvent = false;
          FrmMessageWindow.WriteLine(string.Format("Timed out/or no data returned, while requesting return data to verify update write!"), string.Format("SetRemoteNVParamPairing()"), FrmMessageWindow.messageType.FAULT);
        }
        l_iAttempt = (ushort) ((uint) l_iAttempt + 1U);
      }
      if (!l_bSerialPortEvent)
      {
        FrmMessageWindow.WriteLine(string.Format("Failed to update NVParameter within {0} retries.", l_iAttempt), string.Format("SetRemoteNVParamPairing()"), FrmMessageWindow.messageType.INFO);
      }
      return l_bSerialPortEvent;
    }
    /// <summary>
    /// Writes the pending text unchanged, waits 250 ms, then reads the value back with a new
    /// sequence number. Success needs the first reply element to equal the pending text under a
    /// case-sensitive comparison, so '01' and '1' do not match. Up to 3 attempts are made, and a
    /// final failure is logged with the attempt count.
    /// </summary>
    public bool SetRemoteNVParamRegular(RPSerialPort l_RPSerialPort, NVParameter l_NVParam)
    {
      bool l_bSerialPortEvent = false;
      ushort l_iAttempt = 0;
      while (!l_bSerialPortEvent && (int) l_iAttempt < 3)
      {
        if ((int) l_iAttempt >= 1)
        {
          FrmMessageWindow.WriteLine(string.Format("\t->Retrying..."), null, FrmMessageWindow.messageType.INFO);
        }
        l_RPSerialPort.ReadySerialPort(1);
        l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildSetRemoteNVParamRegularMsg(this.m_MacAddr.GetDecString('-'), (ushort) l_NVParam.m_NVParamValue, l_NVParam.m_sNewParamValue));
        Thread.Sleep(250);
        ushort nextSequenceNumber = this.GetNextSequenceNumber();
        l_RPSerialPort.ReadySerialPort(l_NVParam.m_iNumExpRetMsgs);
        l_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetRemoteNVParamMsg(this.m_MacAddr.GetDecString('-'), (ushort) l_NVParam.m_NVParamValue, nextSequenceNumber));
        l_bSerialPortEvent = l_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
        if (l_bSerialPortEvent && l_RPSerialPort.MessagePool.Count > 0)
        {
          bool l_bValidReply = ElriRenNode.CheckGetNVParamQuery(l_RPSerialPort, l_NVParam, nextSequenceNumber);
          if (l_bValidReply)
          {
            try
            {
              if (string.Compare(l_NVParam.m_sNewParamValue, (string) l_RPSerialPort.MessagePool[0]) != 0)
                l_bSerialPortEvent = false;
            }
            catch (Exception ex)
            {
              l_bSerialPortEvent = false;
              FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("SetRemoteNVParamRegular()"), FrmMessageWindow.messageType.EXCEPTION);
            }
          }
          else
            l_bSerialPortEvent = false;
        }
        else
        {
          l_bSerialPortEvent = false;
          FrmMessageWindow.WriteLine(string.Format("Timed out/or no data returned, while requesting return data to verify update write!"), string.Format("SetRemoteNVParamRegular()"), FrmMessageWindow.messageType.FAULT);
        }
        l_iAttempt = (ushort) ((uint) l_iAttempt + 1U);
      }
      if (!l_bSerialPortEvent)
      {
        FrmMessageWindow.WriteLine(string.Format("Failed to update NVParameter within {0} retries.", l_iAttempt), string.Format("SetRemoteNVParamRegular()"), FrmMessageWindow.messageType.INFO);
      }
      return l_bSerialPortEvent;
    }
    /// <summary>
    /// Releases the node's parameters and its MAC address.
    /// </summary>
    public void Dispose()
    {
      // Covers all 31 parameter fields, including those outside m_NVParamsList. Null entries are
      // skipped.
      foreach (NVParameter nvParameter in new NVParameter[] {
        this.m_NVNodeType,
        this.m_NVReaderType,
        this.m_NVPairedTo,
        this.m_NVLinkQuality,
        this.m_NVScriptName,
        this.m_NVFirmwareVersion,
        this.m_NVChannel,
        this.m_NVRS485Address,
        this.m_NVNetworkID,
        this.m_NVMacAddress,
        this.m_NVReverseInput,
        this.m_NVCommErrBeep,
        this.m_NVMarkerTagAlert,
        this.m_NVCRCValue,
        this.m_NVVin,
        this.m_NVInstallationType,
        this.m_NVVehicleType,
        this.m_NVServiceNotes,
        this.m_NVScanHoldoff,
        this.m_NVMultiplexLines,
        this.m_NVStartupMode,
        this.m_NVPowerLevel,
        this.m_NVModDepth,
        this.m_NVStartFreq,
        this.m_NVStopFreq,
        this.m_NVCenterFreq,
        this.m_NVDiagnosticThreshold,
        this.m_NVDiagnosticUID,
        this.m_NVDiagnosticPowerLevel,
        this.m_NVDiagnosticUIDLastReadValue,
        this.m_NVNetworkKey })
      {
        if (nvParameter != null)
          nvParameter.Dispose();
      }
      if (this.m_MacAddr != null)
        ((IDisposable) this.m_MacAddr).Dispose();
    }
    /// <summary>
    /// Sets the cancel flag on every listed parameter. Reads of those parameters stop at their next
    /// check and clear the flag. Parameters outside the list, such as firmware version, are not
    /// affected.
    /// </summary>
    public void SetPollableNVParameterCancelUpdateFlags()
    {
      foreach (NVParameter nvParameter in this.m_NVParamsList)
        nvParameter.m_bCancelUpdate = true;
    }
    /// <summary>
    /// Copies identity from another node: the channel, the MAC address, the firmware and script
    /// texts with their parsed fields, the node and reader type, and the pairing. Layout, selection
    /// and pending values are left as they are. Both versions on the source must be non-null or the
    /// copy throws. They are rebuilt from major, minor and build, so any revision part is dropped.
    /// </summary>
    public void UpdatePingQueryInfo(ElriRenNode l_UpdateNode)
    {
      this.m_sOperatingChannel = l_UpdateNode.m_sOperatingChannel;
      // The old address is disposed before being replaced by one built from the source node's
      // address.
      if (this.m_MacAddr != null)
      {
        IDisposable macAddress = (IDisposable) this.m_MacAddr;
        if (macAddress != null)
          macAddress.Dispose();
      }
      this.m_MacAddr = new MacAddress(l_UpdateNode.m_MacAddr);
      this.m_NVFirmwareVersion.m_sParamValue = l_UpdateNode.m_NVFirmwareVersion.m_sParamValue;
      this.m_FirmwareVersion = new System.Version(l_UpdateNode.m_FirmwareVersion.Major, l_UpdateNode.m_FirmwareVersion.Minor, l_UpdateNode.m_FirmwareVersion.Build);
      this.m_sFirmwareBuildDate = l_UpdateNode.m_sFirmwareBuildDate;
      this.m_FirmwareType = l_UpdateNode.m_FirmwareType;
      this.m_EncryptType = l_UpdateNode.m_EncryptType;
      this.m_ProcessorType = l_UpdateNode.m_ProcessorType;
      this.m_PlatformType = l_UpdateNode.m_PlatformType;
      this.m_NVNodeType.m_sParamValue = l_UpdateNode.m_NVNodeType.m_sParamValue;
      this.m_NodeType = l_UpdateNode.m_NodeType;
      this.m_NVScriptName.m_sParamValue = l_UpdateNode.m_NVScriptName.m_sParamValue;
      this.m_NVLinkQuality.m_sParamValue = l_UpdateNode.m_NVLinkQuality.m_sParamValue;
      this.m_ScriptVersion = new System.Version(l_UpdateNode.m_ScriptVersion.Major, l_UpdateNode.m_ScriptVersion.Minor, l_UpdateNode.m_ScriptVersion.Build);
      this.m_RegionType = l_UpdateNode.m_RegionType;
      this.m_HardwareConfigType = l_UpdateNode.m_HardwareConfigType;
      this.m_ReaderType = l_UpdateNode.m_ReaderType;
      this.m_NVPairedTo.m_sParamValue = l_UpdateNode.m_NVPairedTo.m_sParamValue;
    }
    /// <summary>
    /// An inclusive hit test against the node's rectangle. Example: XOffset 10, Width 50, YOffset
    /// 20 and Height 30 accept x from 10 to 60 and y from 20 to 50. An x of 60.1 is a miss.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool CheckClick(float x, float y)
    {
      if ((double) x >= (double) this.m_fXOffset && (double) x <= (double) this.m_fWidth + (double) this.m_fXOffset && (double) y >= (double) this.m_fYOffset)
        return (double) y <= (double) this.m_fHeight + (double) this.m_fYOffset;
      else
        return false;
    }
    /// <summary>
    /// Increments first and then wraps after 255, so the numbers run 1, 2 … 255, 0, 1 and the first
    /// call returns 1. Example: at 255 the increment gives 256, which exceeds byte.MaxValue and is
    /// reset to 0.
    /// </summary>
    private ushort GetNextSequenceNumber()
    {
      ElriRenNode.m_iSequenceNumber = (ushort) ((uint) ElriRenNode.m_iSequenceNumber + 1U);
      if ((int) ElriRenNode.m_iSequenceNumber > (int) byte.MaxValue)
        ElriRenNode.m_iSequenceNumber = (ushort) 0;
      return ElriRenNode.m_iSequenceNumber;
    }
    /// <summary>
    /// A reply is valid only when MessagePool holds exactly the parameter's expected message count
    /// and the last message equals the request's sequence number as decimal text. Example: with 3
    /// expected messages and sequence 17, MessagePool[2] must be '17'. Either mismatch is logged as
    /// a fault and returns false. The data elements are not inspected here.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool CheckGetNVParamQuery(RPSerialPort l_RPSerialPort, NVParameter l_NVParam, ushort l_iSequenceNumber)
    {
      bool l_bValidReply = false;
      if ((int) (ushort) l_RPSerialPort.MessagePool.Count == (int) l_NVParam.m_iNumExpRetMsgs)
      {
        try
        {
          if (string.Compare(Convert.ToString(l_iSequenceNumber), (string) l_RPSerialPort.MessagePool[l_NVParam.m_iNumExpRetMsgs - 1]) == 0)
          {
            l_bValidReply = true;
          }
          else
          {
            l_bValidReply = false;
            FrmMessageWindow.WriteLine(string.Format("Invalid sequence number returned when requesting {0}.", l_NVParam.m_NVParamValue), string.Format("CheckGetNVParamQuery()"), FrmMessageWindow.messageType.FAULT);
          }
        }
        catch (Exception ex)
        {
          l_bValidReply = false;
          FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("CheckGetNVParamQuery"), FrmMessageWindow.messageType.EXCEPTION);
        }
      }
      else
      {
        l_bValidReply = false;
        FrmMessageWindow.WriteLine(string.Format("Unexpected number of elements returned when requesting {0}.", l_NVParam.m_NVParamValue), string.Format("CheckGetNVParamQuery()"), FrmMessageWindow.messageType.FAULT);
      }
      return l_bValidReply;
    }
    /// <summary>
    /// Node roles. UNKNOWN (255) is the starting value before a node type is set.
    /// </summary>
    public enum SLNodeType : byte
    {
      FWD_NODE = 0,
      ANTENNA = 1,
      INDICATOR = 2,
      RP_DONGLE = 3,
      HMI_CONTROLLER = 4,
      UNKNOWN = 255,
    }
    /// <summary>
    /// Values match the numbers the node reports in its firmware text. ParseFirmwareVersionInfo
    /// rejects numbers that are not listed here.
    /// </summary>
    public enum SLPlatformType : byte
    {
      RF100 = 0,
      RESERVED_1 = 1,
      RESERVED_2 = 2,
      /// <summary>
      /// The only platform for which SupportsFullChannelRange can return true.
      /// </summary>
      CEL_ZIC2410 = 3,
      RESERVED_3 = 4,
      MC1321X = 5,
      ATMEGA128RFA1 = 6,
      SNAPCOM = 7,
      SI100X = 8,
      MC1322X = 9,
      RESERVED_4 = 10,
      SI100X_KADEX = 11,
      RESERVED_5 = 12,
      RF300 = 13,
      RF200 = 14,
      SM300 = 15,
      SM301 = 16,
      SM200 = 17,
      RESERVED_6 = 18,
      RF266 = 19,
      STM32W108XB = 20,
      /// <summary>
      /// The platform that every version-gated feature check except SupportsFullChannelRange
      /// requires.
      /// </summary>
      SM220 = 27,
      UNKNOWN = 255,
    }
    /// <summary>
    /// Parsed from the fifth comma field of the firmware text. Numbers that are not listed here
    /// make the parse fail.
    /// </summary>
    public enum SLProcessorType : byte
    {
      MC9S08GT60A = 0,
      ZIC_8051 = 1,
      MC9S08QE = 2,
      COLDFIRE = 3,
      ARM7 = 4,
      ATMEGA = 5,
      SI100x_8051 = 6,
      X86 = 7,
      UNKNOWN_CPU = 8,
      RESERVED = 9,
      ARM_CORTEX_M3 = 10,
      UNKNOWN = 255,
    }
    /// <summary>
    /// Parsed from the third comma field of the firmware text.
    /// </summary>
    public enum SLFirmwareType : byte
    {
      DEBUG = 0,
      RELEASE = 1,
      UNKNOWN = 255,
    }
    /// <summary>
    /// Parsed from the fourth comma field of the firmware text.
    /// </summary>
    public enum SLEncryptType : byte
    {
      NONE = 0,
      AES_128 = 1,
      BASIC = 2,
      UNKNOWN = 255,
    }
    /// <summary>
    /// The low nibble of the script name's hex field. Values 5 to 15 map to UNKNOWN.
    /// </summary>
    public enum SLHardwareConfigType : byte
    {
      CEL_CONFIG = 0,
      SM220_CONFIG = 1,
      SM220_DUAL_CONFIG = 2,
      SM220_GATEWAY_CONFIG = 3,
      SM220_QUAD_CONFIG = 4,
      UNKNOWN = 255,
    }
    /// <summary>
    /// The high nibble of the same hex field. Values 5 to 15 map to UNKNOWN.
    /// </summary>
    public enum SLRegionType : byte
    {
      REGION_NA = 0,
      REGION_AU = 1,
      REGION_NZ = 2,
      REGION_KZ = 3,
      REGION_RU = 4,
      UNKNOWN = 255,
    }
    /// <summary>
    /// Backed by ushort because the ThingMagic codes exceed a byte. UNKNOWN sits at 255, between
    /// the SkyeTek and ThingMagic values.
    /// </summary>
    public enum SLReaderType : ushort
    {
      SKYETEK_M10 = 10,
      SKYETEK_NOVA = 25,
      THINGMAGIC_M7E_MEGA = 256,
      THINGMAGIC_M7E_TERA = 257,
      UNKNOWN = 255,
    }
  }
}
