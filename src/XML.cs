/*
 * Holds the program's settings as public fields and fills them with defaults: window size, menu
 * options, the selected port (USB, LPT, serial or LAN) with its settings, download file lists,
 * printer parameters for the SBPL, TPCL and PPLZ emulations, and SNMP, font, tool, test and
 * internal-tool values. The public parameterless constructor runs Init, which assigns the defaults
 * in a fixed order because several later fields copy values set earlier. Init2 then takes a model
 * name and copies that model's WLAN SSID and Bluetooth device name from Constant.strModel. It has
 * to run after Init, since Init empties those fields again. Public fields plus a public
 * parameterless constructor are the shape that XmlSerializer from System.Xml.Serialization reads
 * and writes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.InteropServices;
using BarcodePrinter_API.Comm;
using BarcodePrinter_API.Comm.TCPDialog;

namespace Printer_Utility
{
    /// <summary>
    /// Sequential layout keeps the declared field order, and the Unicode CharSet marshals strings
    /// as UTF-16 if an instance is ever marshaled. Serializable allows runtime (non-XML)
    /// serialization of the object graph, which includes the ViewItem and TCPListItem arrays.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public class XML
    {
        // Menu
        public string Version;                  //app version
        /// <summary>
        /// Init fixes the default window size at 1024 by 746. Width and Height start from these
        /// values, so calling Init again restores the window to this size.
        /// </summary>
        public int DefaultWidth;                // Default app width
        public int DefaultHeight;               // Default app height
        /// <summary>
        /// Init copies this from DefaultWidth, and Height from DefaultHeight, so both are in step
        /// right after construction. Later assignments to the defaults do not change them, because
        /// int values are copied.
        /// </summary>
        public int Width;                       // App width
        public int Height;                      // App height

        /// <summary>
        /// Init turns this on by default.
        /// </summary>
        public bool Menu_EnabledAutoDetectUSB;  //啟用檢查新增的USB印表機
        /// <summary>
        /// Both transfer timeouts default to 15 in Init. The unit is set by whichever code consumes
        /// them.
        /// </summary>
        public int Menu_WriteTimeout;           //傳輸寫入逾時
        public int Menu_ReadTimeout;            //傳輸讀取逾時
        public bool Menu_EnabledAddDateTimeInfo;//檔名加上時間訊息
        public string Menu_Language;            // 語言設定
        // USB Port
        public string Main_CurrentPortName;     //目前選擇介面
        /// <summary>
        /// Init leaves this empty. Init2 stores the exact model name it is given here, not a flag.
        /// </summary>
        public string Main_CurrentModel;        //是否已經選擇的模組 1:已選，其他為空字串
        /// <summary>
        /// Holds the integer value of a Document.Class enum member, and Init starts it at SBPL.
        /// Code that reads it must cast it back to that enum.
        /// </summary>
        public int Main_CurrentEmulationValue;  // 模擬模式對應之值
        public string Main_CurrentDPI;          // 解析度
        public string Main_USBDevicePath;       //USB Device Path
        public string Main_USBModelName;
        // LPT Port 
        public string Main_LPTName;             //LPT Port Name
        /// <summary>
        /// Built by plain string concatenation from the desktop folder path plus a backslash and
        /// output.txt. For example, a desktop at D:\Desk gives D:\Desk\output.txt.
        /// </summary>
        public string Main_OutputFileName;      //檔案路徑存放檔名
        // Serial Port
        public string Main_COMName;             //穿列埠名稱
        /// <summary>
        /// The serial port settings use typed values for parity, stop bits and handshake. The
        /// Parameter_COM_* fields further down store plain ints, and Init seeds two of them from
        /// these fields.
        /// </summary>
        public int Main_BaudRate;               // 波特率
        public int Main_DataBits;               // 數據位
        public SerialParity Main_Parity;        //  Check bit
        public SerialStopBits Main_StopBits;    //  Stop bits
        public SerialHandshake Main_Handshake;  //  Flow control


        // LAN Port
        public string Main_LAN_Address;         //Main_IP
        /// <summary>
        /// Both the single LAN port and the multi-LAN port default to 9100 in Init.
        /// Parameter_LAN_PortNumber copies this value once during Init.
        /// </summary>
        public int Main_LAN_PortNumber;         //Main_Port
        public string Main_MultiLAN_Address;    //Main_MultiIP
        public int Main_MultiLAN_PortNumber;    //Main_MultiPort
        /// <summary>
        /// Init leaves this null rather than an empty array. Code that enumerates it, or any other
        /// list field here, must check for null first.
        /// </summary>
        public TCPListItem[] Main_MultiLAN_AddressList;  //accesslist
        // Download
        public string Download_Firmware_AtmelSystemBinPath;  //bin路徑
        /// <summary>
        /// Like every download list here, Init sets this to null, so it stays null until something
        /// assigns entries.
        /// </summary>
        public ViewItem_Bin[] Download_Firmware_List;        //下載Firmware的清單

        public bool Download_Firmware_CheckedDownloadToMemory;   //檢查寫入記憶體(自動辨識Flash或EEPROM)

        public ViewItem_File[] Download_Basic_MainList;     //下載Firmware的清單

        public ViewItem_File[] Download_BasicDataList;      //下載Firmware的清單
        public ViewItem_File[] Download_General_List;

        public ViewItem_File[] Download_Font_List;          //下載Firmware的清單
        public ViewItem_File[] Download_Font_General_List;  //下載Firmware的清單

        public ViewItem_File[] Download_Graphics_List;      //下載Firmware的清單

        public bool Download_Graphics_CheckedEmulation;     //選擇模擬模式
        /// <summary>
        /// Init stores the literal 1 here and turns Download_Graphics_CheckedEmulation on.
        /// </summary>
        public int Download_Graphics_EmulationIndex;        //模擬模式選項
        public string Download_Graphics_GraphicsID;         //圖形ID

        // Parameter
        public int Parameter_COM_BaudRate;                  ////COM Parameter波特率
        public int Parameter_COM_DataLength;                ////COM Parameter數據位
        public int Parameter_COM_ParityIndex;               ////COM Parameter檢查位
        public int Parameter_COM_StopBit;                   ////COM Parameter停止位
        public int Parameter_COM_FlowControlIndex;          ////COM Parameter流量控制位

        /// <summary>
        /// The LAN parameter defaults are the source for the SNMP_Network_* fields, which Init
        /// copies from them near its end.
        /// </summary>
        public string Parameter_LAN_IP;                     //LAN Parameter IP
        public string Parameter_LAN_Submask;                //LAN Parameter Submask
        public string Parameter_LAN_Gateway;                //LAN Parameter Gateway
        /// <summary>
        /// The LAN index fields take their values from the Parameter_WLAN_* enums, so LAN and WLAN
        /// share those enum numberings.
        /// </summary>
        public int Parameter_LAN_SocketIndex;               //LAN Parameter SocketIndex
        public int Parameter_LAN_PortNumber;                //LAN Parameter PortNumber
        public int Parameter_LAN_SNMPIndex;                 //LAN Parameter SNMPIndex
        public int Parameter_LAN_DHCPIndex;                 //LAN Parameter DHCPIndex
        public string Parameter_LAN_HostName;               //LAN Parameter HostName
        public string Parameter_LAN_ClientID;               //LAN Parameter ClientID
        public int Parameter_LAN_Trap1Index;                //LAN Parameter Trap1
        public string Parameter_LAN_Trap1Address;           //LAN Parameter Trap1 Address
        public int Parameter_LAN_Trap2Index;                //LAN Parameter Trap2
        public string Parameter_LAN_Trap2Address;           //LAN Parameter Trap2 Address
        public string Parameter_LAN_WINS;                   //LAN Parameter WINS
        public string Parameter_LAN_NetBIOSName;            //LAN Parameter NetBIOS name

        public int Parameter_LANIPV6_ModeIndex;           //IPV6 Parameter ModeIndex
        public int Parameter_LANIPV6_TypeIndex;           //IPV6 Parameter TypeIndex
        public string Parameter_LANIPV6_IP;               //IPV6 Parameter IP
        public string Parameter_LANIPV6_InterfaceID;      //IPV6 Parameter Interface ID

        /// <summary>
        /// When true, the WLAN write also sends initial values. Init leaves it false.
        /// </summary>
        public bool Parameter_WLAN_CheckedInit;         //WLAN Parameter額外寫入初始值
        public int Parameter_WLAN_JoinIndex;            //WLAN Parameter連線方式
        public int Parameter_WLAN_Country;              //WLAN Parameter國碼
        public int Parameter_WLAN_Channel;              //WLAN Parameter頻道
        /// <summary>
        /// Init empties this. Init2 then replaces it with the WIFISSID of the matching
        /// Constant.strModel entry.
        /// </summary>
        public string Parameter_WLAN_SSID;              //WLAN Parameter SSID
        public string Parameter_WLAN_Device_ID;         //WLAN Parameter Device ID
        public int Parameter_WLAN_PortNumber;           //WLAN Parameter PortNumber
        /// <summary>
        /// Init sets this from the literal 2, not from an enum member. The LAN DHCP index is set
        /// from Parameter_WLAN_DHCPStatus.Enable instead.
        /// </summary>
        public int Parameter_WLAN_DHCPIndex;            //WLAN Parameter DHCPIndex
        public string Parameter_WLAN_IP;                //WLAN Parameter IP
        public string Parameter_WLAN_Submask;           //WLAN Parameter Submask
        public string Parameter_WLAN_Gateway;           //WLAN Parameter Gateway
        public int Parameter_WLAN_Authentication;       //WLAN Parameter 驗證模式
        public int Parameter_WLAN_WPA_Encryption;       //WLAN Parameter WPA/WPA2加密
        public string Parameter_WLAN_WPA_Key;           //WLAN Parameter WPA/WPA2 PSK
        public int Parameter_WLAN_WEP;                  //WLAN Parameter WEP WEP選項
        public string Parameter_WLAN_WEP_KeyIndex;      //WLAN Parameter WEP Key
        public int Parameter_WLAN_WEP_InputTypeIndex;   //WLAN Parameter WEP Key輸入方式
        public string Parameter_WLAN_WEP_Key1;          //WLAN Parameter WEP Key1
        public string Parameter_WLAN_WEP_Key2;          //WLAN Parameter WEP Key2
        public string Parameter_WLAN_WEP_Key3;          //WLAN Parameter WEP Key3
        public string Parameter_WLAN_WEP_Key4;          //WLAN Parameter WEP Key4
        public int Parameter_WLAN_EAP_Method;           //WLAN Parameter EAP支持方式
        public string Parameter_WLAN_EAP_UserName;      //WLAN Parameter EAP使用者帳號
        public string Parameter_WLAN_EAP_Password;      //WLAN Parameter EAP使用者密碼

        public string Parameter_Bluetooth_Pincode;      //Bluetooth Parameter Pincode
        /// <summary>
        /// Init empties this. Init2 fills it from the matched model's BTDeviceName.
        /// </summary>
        public string Parameter_Bluetooth_DeviceName;   //Bluetooth Parameter Device Name
        public int Parameter_Bluetooth_InquiryIndex;    //Bluetooth Parameter Inquiry 模式

        /// <summary>
        /// The SBPL, TPCL and PPLZ groups each hold integer casts of their own Parameter_*Status
        /// enums. An index from one group must therefore not be read with another group's enum.
        /// </summary>
        public int Parameter_SBPLGeneral_SensorTypeIndex;   //SBPL列印感應型號
        public int Parameter_SBPLGeneral_PrintMethodIndex;  //SBPL列印方式(Direct thermal或Thermal transfer)
        public int Parameter_SBPLGeneral_FeedKeyIndex;      //SBPL送紙鍵功能
        public int Parameter_SBPLGeneral_AutoHeadCheckIndex;    //SBPL自動列印頭檢查
        public int Parameter_SBPLGeneral_AutoCalibrationIndex;  //SBPL剝離器模式
        public int Parameter_SBPLGeneral_ReprintAfterErrorIndex;    //SBPL錯誤後列印
        public int Parameter_SBPLGeneral_PrintDarkness;     //SBPL列印深度
        public int Parameter_SBPLGeneral_PrintSpeed;        //SBPL列印速度
        public int Parameter_SBPLGeneral_StopPositionForCutterIndex;    //SBPL超過停止位置(設定剪切器)
        public int Parameter_SBPLGeneral_StopPositionForDispenserIndex; //SBPL超過停止位置(設定剝離器)
        /// <summary>
        /// Init never assigns this field, so it keeps the int default 0. Its companion
        /// TearOffWaitTime does get 10.
        /// </summary>
        public int Parameter_SBPLGeneral_TearOffWaitIndex;      //SBPL撕取等待
        public int Parameter_SBPLGeneral_TearOffWaitTime;       //SBPL撕取等待(秒)
        public int Parameter_SBPLGeneral_ZeroSlashIndex;        //SBPL零字元模式
        public int Parameter_SBPLGeneral_LabelWidth;            //SBPL標籤寬度
        public int Parameter_SBPLGeneral_LabelHeight;           //SBPL標籤高度
        public int Parameter_SBPLGeneral_PositionX;             //SBPL左邊定位
        public int Parameter_SBPLGeneral_PositionY;             //SBPL上邊定位
        public int Parameter_SBPLGeneral_Continuous;            //SBPL連續裁切
        public int Parameter_SBPLGeneral_TearOff;               //SBPL撕取
        public int Parameter_SBPLGeneral_Cutter;                //SBPL剪切器
        public int Parameter_SBPLGeneral_StatusIndex;           //SBPL指令狀態

        /// <summary>
        /// These codes are stored as plain int values, not chars. Init gives each one a fixed
        /// number, and the CheckedNonProtocol flag that goes with them starts false.
        /// </summary>
        public bool Parameter_SBPLGeneral_CheckedNonProtocol;   //SBPL解析指令
        public int Parameter_SBPLGeneral_STXCode;               //SBPL起始符號
        public int Parameter_SBPLGeneral_ETXCode;               //SBPL結束符號
        public int Parameter_SBPLGeneral_ESCCode;               //SBPL逸出符號
        public int Parameter_SBPLGeneral_ENQCode;               //SBPL列印指令符號
        public int Parameter_SBPLGeneral_CANCode;               //SBPL取消字元
        public int Parameter_SBPLGeneral_NULLCode;              //SBPL空字元
        public int Parameter_SBPLGeneral_OfflineCode;           //SBPC離線字元

        public int Parameter_TPCLGeneral_CharCodeIndex;         //TPCL字符編碼
        public int Parameter_TPCLGeneral_ZeroFontIndex;         //TPCL零字元表示
        /// <summary>
        /// Declared as a byte, so any value assigned here must fit in 0 to 255.
        /// SNMP_General_EUROCode uses the same type and copies this value in Init.
        /// </summary>
        public byte Parameter_TPCLGeneral_EUROCode;              //TPCL Euro貨幣字符值
        public int Parameter_TPCLGeneral_MaxiCodeSpecIndex;     //TPCL MaxiCode規格
        public int Parameter_TPCLGeneral_RibbonSensorIndex;     //TPCL碳帶偵測感測器
        public int Parameter_TPCLGeneral_MultipleLabelIndex;    //TPCL多重標籤偵測感測器
        public int Parameter_TPCLGeneral_FeedKeyIndex;          //TPCL送紙鍵功能
        public int Parameter_TPCLGeneral_AutoHeadCheckIndex;    //TPCL自動列印頭檢查
        public int Parameter_TPCLGeneral_AutoCalibrationIndex;  //TPCL剝離器模式
        public int Parameter_TPCLGeneral_ReprintAfterErrorIndex; //TPCL錯誤後列印
        public int Parameter_TPCLGeneral_ForwardFeedWaitIndex;  //TPCL超過停止位置
        public int Parameter_TPCLGeneral_PositionX;             //TPCL印字明暗
        public int Parameter_TPCLGeneral_BASICInterpreterIndex; //TPCL BASIC操作
        public int Parameter_TPCLGeneral_RTCBatteryCheckIndex;  //TPCL RTC電池偵測
        public int Parameter_TPCLGeneral_RTCRenewalIndex;       //TPCL更新RTC
        public int Parameter_TPCLGeneral_ControlCodeIndex;      //TPCL控制碼
        public string Parameter_TPCLGeneral_ProductSerialNumber;    //TPCL產品序號
        public int Parameter_TPCLGeneral_DestinationIndex;          //TPCL送紙方式

        /// <summary>
        /// The PPLZ defaults differ from the SBPL ones even for fields with matching names. For
        /// example, Init sets darkness to 20 and speed to 4, where SBPL gets 3 and 6.
        /// </summary>
        public int Parameter_PPLZGeneral_SensorTypeIndex;       //PPLZ列印感應型號
        public int Parameter_PPLZGeneral_PrintMethodIndex;      //PPLZ列印方式(Direct thermal or Thermal transfer)
        public int Parameter_PPLZGeneral_FeedKeyIndex;          //PPLZ送紙鍵功能
        public int Parameter_PPLZGeneral_AutoHeadCheckIndex;    //PPLZ自動列印頭檢查
        public int Parameter_PPLZGeneral_CalibrationModeIndex;  //PPLZ校準模式
        public int Parameter_PPLZGeneral_CutModeIndex;          //PPLZ切紙模式
        public int Parameter_PPLZGeneral_BuzzerIndex;           //PPLZ蜂鳴
        public bool Parameter_PPLZGeneral_CheckSystemDateTime;  //PPLZ系統日期時間(寫入印表機之設定)
        public int Parameter_PPLZGeneral_AutoCalibrationIndex;  //PPLZ剝離器模式
        public int Parameter_PPLZGeneral_ReprintAfterErrorIndex;    //PPLZ錯誤後列印
        public int Parameter_PPLZGeneral_PrintDarkness;     //PPLZ列印深度
        public int Parameter_PPLZGeneral_PrintSpeed;        //PPLZ列印速度
        public int Parameter_PPLZGeneral_LabelWidth;        //PPLZ標籤寬度
        public int Parameter_PPLZGeneral_LabelHeight;       //PPLZ標籤高度
        public int Parameter_PPLZGeneral_PositionX;         //PPLZ左邊定位
        public int Parameter_PPLZGeneral_PositionY;         //PPLZ上邊定位
        public int Parameter_PPLZGeneral_TearOff;           //PPLZ撕取
        public int Parameter_PPLZGeneral_Cutter;            //PPLZ剪刀
        public int Parameter_PPLZGeneral_BigGap;            //PPLZ大間隙

        /// <summary>
        /// The SNMP general, device, option, adjust and network fields are seeded in Init mainly by
        /// copying the TPCL, COM and LAN parameter values set before them.
        /// </summary>
        public ViewItem_General[] SNMP_General_Group_List;  //SNMP General Group List
        public int SNMP_General_CharCodeIndex;              //SNMP 字元編碼
        public int SNMP_General_ZeroFontIndex;              //SNMP 零字元表示
        public byte SNMP_General_EUROCode;                   //SNMP Euro貨幣字符值
        public int SNMP_General_ForwardFeedWaitIndex;       //SNMP 正饋等待
        public int SNMP_General_FeedKeyIndex;               //SNMP 送紙鍵功能

        public int SNMP_Device_BaudRate;                    //SNMP Device波特率
        public int SNMP_Device_DateLength;                  //SNMP Device數據位
        public int SNMP_Device_ParityIndex;                 //SNMP Device檢查位
        public int SNMP_Device_StopBit;                     //SNMP Device停止位
        public int SNMP_Device_FlowControlIndex;            //SNMP Device流量控制位

        public int SNMP_Option_BASICInterpreterIndex;       //SNMP Option BASIC操作

        public int SNMP_Adjust_Feed;    //SNMP Adjust送料調整
        public int SNMP_Adjust_Cut;     //SNMP Adjust裁切調整
        public int SNMP_Adjust_Back;    //SNMP Adjust倒帶調整
        /// <summary>
        /// Init copies this from Parameter_TPCLGeneral_PositionX.
        /// </summary>
        public int SNMP_Adjust_PositionX;   //SNMP Adjust明暗度的調整

        public string SNMP_Network_IP;          //SNMP Network IP
        public string SNMP_Network_Submask;     //SNMP Network Submask
        public string SNMP_Network_Gateway;     //SNMP Network Gateway
        public int SNMP_Network_SocketIndex;    //SNMP Network SocketIndex
        public int SNMP_Network_PortNumber;     //SNMP Network PortNumber
        public int SNMP_Network_DHCPIndex;      //SNMP Network DHCPIndex
        public string SNMP_Network_ClientID;    //SNMP Network ClientID

        public int Font_Multibyte_CodepageIndex;            //多國字符展示目標語言
        public int Font_Multibyte_FontID;                   //多國字符 FontID
        public string Font_Multibyte_SavePath;              //多國字符 Save Path
        public bool Font_Multibyte_EnabledSelectCharFile;   //多國字符選擇字體檔
        public bool Font_Multibyte_EnabledFixedPitchOnly;   //多國字符 固定Pitch字符
        /// <summary>
        /// Init stores this as a decimal fraction. See the computation in Init.
        /// </summary>
        public decimal Font_Multibyte_BrightnessThreshold;  //多國字符點陣圖化
        public int Font_Multibyte_TopSpace;                 //多國字符上方空白
        public int Font_Multibyte_BottomSpace;              //多國字符下方空白
        public bool Font_Multibyte_EnabledSaveCharGraphicsDrawArea;     //多國字符儲存繪圖區
        public bool Font_Multibyte_EnabledSaveCharGraphicsDrawArea1bpp;     //多國字符儲存繪圖區1bpp
        public bool Font_Multibyte_EnabledSaveCharGraphicsConverted1bpp;    //多國字符儲存轉換後1bpp
        public string Font_Multibyte_SaveCharPicture_SavePath;     //多國字符 Save Path

        public string Font_FontEdit_FilePath;               //字體編輯 檔案

        public int Tool_SingleCommand_SingleIndex;              //單項指令 指令
        public int Tool_SingleCommand_SelectEmulationIndex;     //單項指令 切換模式
        public int Tool_SingleCommand_MediaCalibrationIndex;    //單項指令 校正紙張
        public int Tool_SingleCommand_RibbonCalibrationIndex;   //單項指令 校正碳帶
        public int Tool_SingleCommand_ClearStorageIndex;        //單項指令 清除字型/圖形
        public int Tool_SingleCommand_CutActionIndex;           //單項指令 切換開關
        public int Tool_SingleCommand_TrackingIndex;            //單項指令 黑線開關
        public int Tool_SingleCommand_SleepTime;                //單項指令 等待時間
        public int Tool_SingleCommand_AGCIndex;                 //單項指令 碳帶精確度
        public int Tool_SingleCommand_AGCLevel;                 //單項指令 碳帶感應器
        public int Tool_SingleCommand_RibbonLength;             //單項指令 碳帶長度

        /// <summary>
        /// The test-file values are decimals. Init starts the block size at 100, the round count at
        /// 1 and every sleep time at 0.
        /// </summary>
        public decimal Test_Command_SleepTime_Blocksize;        //測試檔案 區塊間的傳送間隔
        public decimal Test_Command_Blocksize;                  //測試檔案 區塊大小
        public bool Test_Command_EnabledOpenClose;              //測試檔案 更新開關闔後才檢查數值
        public decimal Test_Command_SleepTime_SendFile;         //測試檔案 檔案傳送
        public decimal Test_Command_SleepTime_RoundTime;        //測試檔案 每次迴圈間的傳送間隔
        public decimal Test_Command_RoundTimes;                 //測試檔案 傳送回圈次數
        public bool Test_Command_CheckedGetSavePicture;         //測試檔案 儲存列印資料定位點檔案
        public string Test_Command_SavePath;                    //測試檔案 檔案儲存路徑
        public ViewItem_File[] Test_Command_List;               //測試檔案 指令檔案路徑

        /// <summary>
        /// Init points all three image-compare paths at the desktop folder.
        /// </summary>
        public string Test_ImageCompare_Contrast;               //影像比對 比對來源
        public string Test_ImageCompare_Comparison;             //影像比對 比對目標
        public string Test_ImageCompare_Result;                 //影像比對 比結果

        //Internal Tool
        public int InternalTool_EEPROM_EEPROMIndex;             //EEPROM 類型
        public int InternalTool_EEPROM_DefaultIndex;            //EEPROM 預設編號
        public int InternalTool_EEPROM_GettingIndex;            //EEPROM 讀取編號
        public string InternalTool_EEPROM_GettingPath;          //EEPROM 讀取檔案路徑
        public int InternalTool_EEPROM_SettingIndex;            //EEPROM 寫入編號
        public ViewItem_File[] InternalTool_EEPROM_List;                  //EEPROM 清單

        public string InternalTool_HardwareInfo_ProductSerialNumber;    //硬體資訊 產品序號
        public string InternalTool_HardwareInfo_USBSerialNumber;        //硬體資訊 USB序號
        public string InternalTool_HardwareInfo_MACAddress;             //硬體資訊 MAC位址
        public string InternalTool_SNMP_Contact;                        //硬體資訊 聯絡人
        public string InternalTool_SNMP_Name;                           //硬體資訊 系統名稱
        public string InternalTool_SNMP_Location;                       //硬體資訊 系統位置
        public string InternalTool_SNMP_GeneralCurrentOperator;         //硬體資訊 現任代表人
        public string InternalTool_SNMP_GeneralServicePerson;           //硬體資訊 服務人員
        public string InternalTool_Checksum_Filename;                   //校驗值檔名

        public string InternalTool_Authentication_ProductSerialNumber;  //認證分析 產品序號

        /// <summary>
        /// Init zeroes every size, address and function value. The type index starts at Flash_Total
        /// and the number system at Decimal.
        /// </summary>
        public int InternalTool_Storage_TypeIndex;              //記憶體操作類型
        public int InternalTool_Storage_NumberSystemIndex;      //記憶體操作位址進制
        public decimal InternalTool_Storage_TotalSize;          //記憶體操作總大小
        public decimal InternalTool_Storage_BlockSize;          //記憶體操作單位大小
        public int InternalTool_Storage_FunctionIndex;          //記憶體操作功能
        public decimal InternalTool_Storage_StartAddress;       //記憶體操作起始位址
        public decimal InternalTool_Storage_Size;               //記憶體操作資料大小
        public string InternalTool_Storage_ReadSavePath;        //記憶體操作讀取檔案路徑
        public string InternalTool_Storage_WriteFilePath;       //記憶體操作寫入檔案路徑

        public string InternalTool_Analyze_FilePath;            //檔案分析檔名

        /// <summary>
        /// Init starts the split function at Search, with both number bounds at 0 and the save path
        /// on the desktop.
        /// </summary>
        public int InternalTool_FileSplit_FileSplitIndex;       //檔案分割 功能
        public bool InternalTool_FileSplit_CheckedSkip;         //檔案分割 檢查Skip
        public int InternalTool_FileSplit_StartNumber;          //檔案分割 開始數字
        public int InternalTool_FileSplit_EndNumber;            //檔案分割 結束數字
        public string InternalTool_FileSplit_FilePath;          //檔案分割 檔案來源路徑
        public string InternalTool_FileSplit_SavePath;          //檔案分割 檔案儲存路徑

        /// <summary>
        /// Runs Init so that a new instance never has unset strings or serial settings. Only the
        /// fields that Init itself assigns null, such as the list arrays, start out null.
        /// </summary>
        public XML()
        {
            Init();
        }

        /// <summary>
        /// Assigns defaults field by field. Order matters, because Parameter_COM_*,
        /// Parameter_LAN_PortNumber, Parameter_WLAN_Gateway and the SNMP_* fields copy values
        /// assigned earlier in this method. Moving a copy above its source would make it pick up
        /// the previous or default value instead. Calling it on a loaded instance discards
        /// everything, including the model and SSID set by Init2.
        /// </summary>
        public void Init()
        {
            // The desktop path is read once and reused as the default for every save and output
            // path below.
            string SavePath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);    //預設桌面

            Version = "";
            DefaultWidth = 1024;
            DefaultHeight = 746;
            Width = DefaultWidth;
            Height = DefaultHeight;

            Menu_EnabledAutoDetectUSB = true;
            Menu_WriteTimeout = 15;
            Menu_ReadTimeout = 15;
            Menu_EnabledAddDateTimeInfo = false;
            Menu_Language = "";

            Main_CurrentPortName = "USB";
            Main_CurrentModel = "";
            // The enum is cast to int because the field stores the numeric value.
            Main_CurrentEmulationValue = (int)Document.Class.SBPL;
            Main_CurrentDPI = "";
            Main_USBDevicePath = "";
            Main_USBModelName = "";
            Main_LPTName = "LPT1";
            Main_OutputFileName = SavePath + "\\output.txt";
            Main_COMName = "COM1";
            Main_BaudRate = 9600;
            Main_DataBits = 8;
            Main_Parity = SerialParity.None;
            Main_StopBits = SerialStopBits.One;
            Main_Handshake = SerialHandshake.XOnXOff;
            Main_LAN_Address = "0.0.0.0";
            Main_MultiLAN_Address = "0.0.0.0";
            Main_LAN_PortNumber = 9100;
            Main_MultiLAN_PortNumber = 9100;
            Main_MultiLAN_AddressList = null;

            // The search starts from the current working directory, not the executable's folder. A
            // different start directory can therefore find a different sam_bin, or none.
            Download_Firmware_AtmelSystemBinPath = System.Environment.CurrentDirectory;

            // Walks up one directory per pass. For a start of C:\A\B, it checks C:\A\B\sam_bin,
            // then C:\A\sam_bin, then C:\sam_bin. The loop always ends, because each pass either
            // finds the folder or moves to the parent until the root is reached.
            while (true)
            {
                string DesPath = Path.Combine(Download_Firmware_AtmelSystemBinPath, "sam_bin");
                if (System.IO.Directory.Exists(DesPath))
                {
                    Download_Firmware_AtmelSystemBinPath = DesPath;
                    break;
                }
                else
                {
                    // Directory.GetParent returns null for a root directory, and that is what
                    // stops the climb.
                    DirectoryInfo parent = System.IO.Directory.GetParent(Download_Firmware_AtmelSystemBinPath);
                    if (parent == null)
                    {
                        // An empty path means no sam_bin folder exists anywhere from the working
                        // directory up to its root.
                        Download_Firmware_AtmelSystemBinPath = "";
                        break;
                    }
                    else
                    {
                        Download_Firmware_AtmelSystemBinPath = parent.FullName;
                        continue;
                    }
                }
            }

            // The arrays are reset to null, not emptied, so a second Init call drops any loaded
            // lists.
            Download_Firmware_List = null;
            Download_Firmware_CheckedDownloadToMemory = false;

            Download_Basic_MainList = null;
            Download_BasicDataList = null;
            Download_General_List = null;
            Download_Font_List = null;
            Download_Font_General_List = null;
            Download_Graphics_List = null;

            Download_Graphics_CheckedEmulation = true;
            Download_Graphics_EmulationIndex = 1;
            Download_Graphics_GraphicsID = "";

            // These are copied from the Main_* serial values that were just set, so the defaults
            // start as 9600 baud and 8 data bits. The stop bit is the literal 1 rather than a
            // SerialStopBits value.
            Parameter_COM_BaudRate = Main_BaudRate;
            Parameter_COM_DataLength = Main_DataBits;
            Parameter_COM_ParityIndex = 0;// None
            Parameter_COM_StopBit = 1;
            Parameter_COM_FlowControlIndex = 0;// None

            Parameter_LAN_IP = "192.168.10.20";
            Parameter_LAN_Submask = "255.255.255.0";
            Parameter_LAN_Gateway = "0.0.0.0";
            Parameter_LAN_SocketIndex = (int)Parameter_WLAN_SocketStatus.Enable;
            // Copies Main_LAN_PortNumber, which is 9100 at this point. Later changes to the Main_*
            // value are not carried over.
            Parameter_LAN_PortNumber = Main_LAN_PortNumber;
            Parameter_LAN_SNMPIndex = (int)Parameter_WLAN_SNMPStatus.Yes;
            Parameter_LAN_DHCPIndex = (int)Parameter_WLAN_DHCPStatus.Enable;
            Parameter_LAN_HostName = "";
            Parameter_LAN_ClientID = "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";
            Parameter_LAN_Trap1Index = (int)Parameter_WLAN_Trap1Status.Disable;
            Parameter_LAN_Trap1Address = "0.0.0.0";
            Parameter_LAN_Trap2Index = (int)Parameter_WLAN_Trap2Status.Disable;
            Parameter_LAN_Trap2Address = "0.0.0.0";
            Parameter_LAN_WINS = "192.168.0.7";
            Parameter_LAN_NetBIOSName = "";

            Parameter_LANIPV6_ModeIndex = (int)Parameter_WLAN_IPv6ModeStatus.Disable;
            Parameter_LANIPV6_TypeIndex = (int)Parameter_WLAN_IPv6TypeStatus.Static;
            Parameter_LANIPV6_IP = "0000:0000:0000:0000:0000:0000:0000:0000";
            Parameter_LANIPV6_InterfaceID = "0000:0000:0000:0000";

            Parameter_WLAN_CheckedInit = false;
            Parameter_WLAN_JoinIndex = (int)Parameter_WLAN_AuthenticationModeStatus.Infrastructure;
            Parameter_WLAN_Country = (int)Parameter_WLAN_CountryStatus.USA;
            Parameter_WLAN_Channel = 11;
            Parameter_WLAN_SSID = "";
            Parameter_WLAN_Device_ID = "";
            Parameter_WLAN_PortNumber = 9100;
            Parameter_WLAN_DHCPIndex = 2;
            Parameter_WLAN_IP = "192.168.1.1";
            Parameter_WLAN_Submask = "255.255.255.0";
            // Copies the LAN gateway, which is set a few lines above, so both gateways start the
            // same.
            Parameter_WLAN_Gateway = Parameter_LAN_Gateway;
            Parameter_WLAN_Authentication = 0;
            Parameter_WLAN_WPA_Encryption = (int)Parameter_WLAN_WPAAlgorithmStatus.Tkip;
            Parameter_WLAN_WPA_Key = "00000000";
            Parameter_WLAN_WEP = (int)Parameter_WLAN_WEPStatus.Off;
            Parameter_WLAN_WEP_KeyIndex = "1";
            Parameter_WLAN_WEP_InputTypeIndex = (int)Parameter_WLAN_WEPInputStatus.Hex;
            Parameter_WLAN_WEP_Key1 = "";
            Parameter_WLAN_WEP_Key2 = "";
            Parameter_WLAN_WEP_Key3 = "";
            Parameter_WLAN_WEP_Key4 = "";
            Parameter_WLAN_EAP_Method = (int)Parameter_WLAN_EAPMethodStatus.EAP_PWD;
            Parameter_WLAN_EAP_UserName = "anonymous";
            Parameter_WLAN_EAP_Password = "anonymous";

            Parameter_Bluetooth_Pincode = "0000";
            Parameter_Bluetooth_DeviceName = "";
            Parameter_Bluetooth_InquiryIndex = (int)Parameter_BT_InquiryModeStatus.Disable;

            Parameter_SBPLGeneral_SensorTypeIndex = (int)Parameter_SBPL_SensorStatus.None;
            Parameter_SBPLGeneral_PrintMethodIndex = (int)Parameter_SBPL_PrintMethodStatus.DT;
            Parameter_SBPLGeneral_FeedKeyIndex = (int)Parameter_SBPL_FeedKeyStatus.PrintData;
            Parameter_SBPLGeneral_AutoHeadCheckIndex = (int)Parameter_SBPL_PitchAutoHeadCheckStatus.Disable;
            Parameter_SBPLGeneral_AutoCalibrationIndex = (int)Parameter_SBPL_PitchAutoCalibrationStatus.Disable;
            Parameter_SBPLGeneral_ReprintAfterErrorIndex = (int)Parameter_SBPL_ReprintAfterErrorStatus.Enable;
            Parameter_SBPLGeneral_PrintDarkness = 3;
            Parameter_SBPLGeneral_PrintSpeed = 6;
            Parameter_SBPLGeneral_StopPositionForCutterIndex = (int)Parameter_SBPL_StopPositionForCutterStatus.Normal;
            Parameter_SBPLGeneral_StopPositionForDispenserIndex = (int)Parameter_SBPL_StopPositionForDispenserStatus.Use;
            // TearOffWaitTime gets 10 here, but its index field is not set in this block.
            Parameter_SBPLGeneral_TearOffWaitTime = 10;
            Parameter_SBPLGeneral_ZeroSlashIndex = (int)Parameter_SBPL_ZeroSlashStatus.NoSlash;
            Parameter_SBPLGeneral_LabelWidth = 1016;
            Parameter_SBPLGeneral_LabelHeight = 100;
            Parameter_SBPLGeneral_PositionX = 0;
            Parameter_SBPLGeneral_PositionY = 0;
            Parameter_SBPLGeneral_Continuous = (int)Parameter_SBPL_ContinuousStatus.None;
            Parameter_SBPLGeneral_TearOff = (int)Parameter_SBPL_TearOffStatus.Off;
            Parameter_SBPLGeneral_Cutter = (int)Parameter_SBPL_CutterStatus.Off;
            Parameter_SBPLGeneral_StatusIndex = (int)Parameter_SBPL_StatusStatus.PrintNormal;

            Parameter_SBPLGeneral_CheckedNonProtocol = false;
            // Each of these control codes gets a fixed integer. They are stored as numbers and
            // never converted to characters here.
            Parameter_SBPLGeneral_STXCode = 123;
            Parameter_SBPLGeneral_ETXCode = 125;
            Parameter_SBPLGeneral_ESCCode = 94;
            Parameter_SBPLGeneral_ENQCode = 64;
            Parameter_SBPLGeneral_CANCode = 33;
            Parameter_SBPLGeneral_NULLCode = 126;
            Parameter_SBPLGeneral_OfflineCode = 93;

            Parameter_TPCLGeneral_CharCodeIndex = (int)Parameter_TPCL_CharCodeStatus.One;
            Parameter_TPCLGeneral_ZeroFontIndex = (int)Parameter_TPCL_ZeroFontStatus.Yes;
            // This byte value is also the SNMP default, through the copy at SNMP_General_EUROCode
            // below.
            Parameter_TPCLGeneral_EUROCode = 176;
            Parameter_TPCLGeneral_MaxiCodeSpecIndex = (int)Parameter_TPCL_MaxiCodeSpecStatus.ModeE;
            Parameter_TPCLGeneral_RibbonSensorIndex = (int)Parameter_TPCL_RibbonSensorStatus.Set;
            Parameter_TPCLGeneral_MultipleLabelIndex = (int)Parameter_TPCL_MultipleLabelStatus.DetectMultipleLabel;
            Parameter_TPCLGeneral_FeedKeyIndex = (int)Parameter_TPCL_FeedKeyStatus.Normal;
            Parameter_TPCLGeneral_AutoHeadCheckIndex = (int)Parameter_TPCL_PitchAutoHeadCheckStatus.Disable;
            Parameter_TPCLGeneral_AutoCalibrationIndex = (int)Parameter_TPCL_PitchAutoCalibrationStatus.Disable;
            Parameter_TPCLGeneral_ReprintAfterErrorIndex = (int)Parameter_TPCL_ReprintAfterErrorStatus.Enable;
            Parameter_TPCLGeneral_ForwardFeedWaitIndex = (int)Parameter_TPCL_ForwardFeedWaitStatus.Normal;
            Parameter_TPCLGeneral_PositionX = 0;
            Parameter_TPCLGeneral_BASICInterpreterIndex = (int)Parameter_TPCL_BASICInterpreterStatus.Disable;
            Parameter_TPCLGeneral_RTCBatteryCheckIndex = (int)Parameter_TPCL_RTCBatteryCheckStatus.Disable;
            Parameter_TPCLGeneral_RTCRenewalIndex = (int)Parameter_TPCL_RTCRenewalStatus.Off;
            Parameter_TPCLGeneral_ControlCodeIndex = (int)Parameter_TPCL_ControlCodeStatus.Disable;
            Parameter_TPCLGeneral_ProductSerialNumber = "00000000001";
            Parameter_TPCLGeneral_DestinationIndex = (int)Parameter_TPCL_DestionationForwardFeedDirectionStatus.Forward;

            Parameter_PPLZGeneral_SensorTypeIndex = (int)Parameter_PPLZ_SensorStatus.Inner;
            Parameter_PPLZGeneral_PrintMethodIndex = (int)Parameter_PPLZ_PrintMethodStatus.TT;
            Parameter_PPLZGeneral_FeedKeyIndex = (int)Parameter_PPLZ_FeedKeyStatus.Normal;
            Parameter_PPLZGeneral_AutoHeadCheckIndex = (int)Parameter_PPLZ_PitchAutoHeadCheckStatus.Disable;
            Parameter_PPLZGeneral_CalibrationModeIndex = (int)Parameter_PPLZ_CalibrationModeStatus.Full;
            Parameter_PPLZGeneral_CutModeIndex = (int)Parameter_PPLZ_CutModeStatus.Normal;
            Parameter_PPLZGeneral_BuzzerIndex = (int)Parameter_PPLZ_BuzzerStatus.Normal;
            Parameter_PPLZGeneral_CheckSystemDateTime = true;
            Parameter_PPLZGeneral_AutoCalibrationIndex = (int)Parameter_PPLZ_PitchAutoCalibrationStatus.Disable;
            Parameter_PPLZGeneral_ReprintAfterErrorIndex = (int)Parameter_PPLZ_ReprintAfterErrorStatus.Enable;
            Parameter_PPLZGeneral_PrintDarkness = 20;
            Parameter_PPLZGeneral_PrintSpeed = 4;
            Parameter_PPLZGeneral_LabelWidth = 1057;
            Parameter_PPLZGeneral_LabelHeight = 100;
            Parameter_PPLZGeneral_PositionX = 0;
            Parameter_PPLZGeneral_PositionY = 0;
            Parameter_PPLZGeneral_TearOff = (int)Parameter_PPLZ_TearOffStatus.Off;
            Parameter_PPLZGeneral_Cutter = (int)Parameter_PPLZ_CutterStatus.Off;
            Parameter_PPLZGeneral_BigGap = (int)Parameter_PPLZ_BigGapStatus.Off;

            SNMP_General_Group_List = null;
            // CharCodeIndex uses the enum member directly, while the next four copy the TPCL
            // fields assigned above. All five therefore match the TPCL defaults.
            SNMP_General_CharCodeIndex = (int)Parameter_TPCL_CharCodeStatus.One;
            SNMP_General_ZeroFontIndex = Parameter_TPCLGeneral_ZeroFontIndex;
            SNMP_General_EUROCode = Parameter_TPCLGeneral_EUROCode;
            SNMP_General_ForwardFeedWaitIndex = Parameter_TPCLGeneral_ForwardFeedWaitIndex;
            SNMP_General_FeedKeyIndex = Parameter_TPCLGeneral_FeedKeyIndex;

            // The SNMP device serial values mirror Parameter_COM_*, except flow control, which
            // comes from Parameter_TPCL_AdjustFlowControlStatus.None rather than from
            // Parameter_COM_FlowControlIndex.
            SNMP_Device_BaudRate = Parameter_COM_BaudRate;
            SNMP_Device_DateLength = Parameter_COM_DataLength;
            SNMP_Device_ParityIndex = Parameter_COM_ParityIndex;
            SNMP_Device_StopBit = Parameter_COM_StopBit;
            SNMP_Device_FlowControlIndex = (int)Parameter_TPCL_AdjustFlowControlStatus.None;

            SNMP_Option_BASICInterpreterIndex = Parameter_TPCLGeneral_BASICInterpreterIndex;

            SNMP_Adjust_Feed = 0;
            SNMP_Adjust_Cut = 0;
            SNMP_Adjust_Back = 0;

            SNMP_Adjust_PositionX = Parameter_TPCLGeneral_PositionX;

            // Snapshots the LAN parameter defaults into the SNMP network fields. The ints are
            // copied and the strings are immutable, so later LAN edits do not change these.
            SNMP_Network_IP = Parameter_LAN_IP;
            SNMP_Network_Submask = Parameter_LAN_Submask;
            SNMP_Network_Gateway = Parameter_LAN_Gateway;
            SNMP_Network_SocketIndex = Parameter_LAN_SocketIndex;
            SNMP_Network_PortNumber = Parameter_LAN_PortNumber;
            SNMP_Network_DHCPIndex = Parameter_LAN_DHCPIndex;
            SNMP_Network_ClientID = Parameter_LAN_ClientID;

            Font_Multibyte_CodepageIndex = (int)Constant.CodePageOption.Simplified_Chinese;
            Font_Multibyte_FontID = 900;
            Font_Multibyte_SavePath = SavePath;
            Font_Multibyte_EnabledSelectCharFile = false;
            Font_Multibyte_EnabledFixedPitchOnly = false;
            // The cast to decimal comes before the division, so the result is 0.85. Dividing the
            // int 85 by 100 first would give 0.
            Font_Multibyte_BrightnessThreshold = (decimal)85 / 100;
            Font_Multibyte_TopSpace = 0;
            Font_Multibyte_BottomSpace = 0;
            Font_Multibyte_EnabledSaveCharGraphicsDrawArea = false;
            Font_Multibyte_EnabledSaveCharGraphicsDrawArea1bpp = false;
            Font_Multibyte_EnabledSaveCharGraphicsConverted1bpp = false;
            Font_Multibyte_SaveCharPicture_SavePath = SavePath;

            Font_FontEdit_FilePath = "";

            // Tool defaults are integer casts of Constant and Parameter_SBPL_* enum members. Each
            // must be cast back to the same enum when read.
            Tool_SingleCommand_SingleIndex = (int)Constant.SingleCommandOption.Single_Reset;
            Tool_SingleCommand_SelectEmulationIndex = (int)Constant.ModelOption.IDP3300;
            Tool_SingleCommand_MediaCalibrationIndex = (int)Parameter_SBPL_MediaCalibrationStatus.Off;
            Tool_SingleCommand_RibbonCalibrationIndex = (int)Parameter_SBPL_RibbonCalibrationStatus.Off;
            Tool_SingleCommand_ClearStorageIndex = (int)Constant.ClearStatus.ClearAll;
            Tool_SingleCommand_CutActionIndex = (int)Parameter_SBPL_CutActionStatus.Off;
            Tool_SingleCommand_TrackingIndex = (int)Constant.OnOffStatus.OnOff_Off;
            Tool_SingleCommand_SleepTime = 3;
            Tool_SingleCommand_AGCIndex = (int)Constant.OnOffStatus.OnOff_Off;
            Tool_SingleCommand_AGCLevel = (int)Constant.AGCLevelStatus.A1;
            Tool_SingleCommand_RibbonLength = (int)Constant.RibbonMaxLengthStatus.L_68p6;

            Test_Command_SleepTime_Blocksize = 0;
            Test_Command_Blocksize = 100;
            Test_Command_EnabledOpenClose = false;
            Test_Command_SleepTime_SendFile = 0;
            Test_Command_SleepTime_RoundTime = 0;
            Test_Command_RoundTimes = 1;
            Test_Command_CheckedGetSavePicture = false;
            Test_Command_SavePath = SavePath;
            Test_Command_List = null;

            Test_ImageCompare_Contrast = SavePath;
            Test_ImageCompare_Comparison = SavePath;
            Test_ImageCompare_Result = SavePath;

            // The default index comes from a different enum, Constant.PC2EEPROM_DefaultStatus,
            // than the other three EEPROM indexes, which use Constant.PC2EEPROMOption.
            InternalTool_EEPROM_EEPROMIndex = (int)Constant.PC2EEPROMOption.DEVICEID;
            InternalTool_EEPROM_DefaultIndex = (int)Constant.PC2EEPROM_DefaultStatus.DEVICEID_Default_Adjust_Linear_160mmps;
            InternalTool_EEPROM_GettingIndex = (int)Constant.PC2EEPROMOption.DEVICEID;
            InternalTool_EEPROM_GettingPath = SavePath;
            InternalTool_EEPROM_SettingIndex = (int)Constant.PC2EEPROMOption.DEVICEID;
            InternalTool_EEPROM_List = null;

            InternalTool_HardwareInfo_ProductSerialNumber = "00000000001";
            InternalTool_HardwareInfo_USBSerialNumber = "000000000001";
            InternalTool_HardwareInfo_MACAddress = "00:00:00:00:00:00";
            InternalTool_SNMP_Contact = "";
            InternalTool_SNMP_Name = "";
            InternalTool_SNMP_Location = "";
            InternalTool_SNMP_GeneralCurrentOperator = "";
            InternalTool_SNMP_GeneralServicePerson = "";
            InternalTool_Checksum_Filename = "";

            InternalTool_Storage_TypeIndex = (int)Constant.InternalTool_StorageOption.Flash_Total;
            InternalTool_Storage_NumberSystemIndex = (int)Constant.InternalTool_StorageNumberSysOption.Decimal;
            InternalTool_Storage_TotalSize = 0;
            InternalTool_Storage_BlockSize = 0;
            InternalTool_Storage_FunctionIndex = 0;
            InternalTool_Storage_StartAddress = 0;
            InternalTool_Storage_Size = 0;
            InternalTool_Storage_ReadSavePath = SavePath;
            InternalTool_Storage_WriteFilePath = "";

            InternalTool_Analyze_FilePath = "";

            InternalTool_FileSplit_FileSplitIndex = (int)Constant.InternalTool_FileSplitOption.Search;
            InternalTool_FileSplit_CheckedSkip = false;
            InternalTool_FileSplit_StartNumber = 0;
            InternalTool_FileSplit_EndNumber = 0;
            InternalTool_FileSplit_FilePath = "";
            InternalTool_FileSplit_SavePath = SavePath;
        }

        /// <summary>
        /// Applies a model selection on top of the Init defaults. Only Main_CurrentModel,
        /// Parameter_WLAN_SSID and Parameter_Bluetooth_DeviceName are changed.
        /// </summary>
        public void Init2(string modelname)
        {
            // The model name is stored before the lookup, so it is set even when no entry in
            // Constant.strModel matches.
            Main_CurrentModel = modelname;

            // Entries are scanned in array order and the first hit wins. If nothing matches, the
            // SSID and device name keep the values they had before the call.
            foreach (ModelData model in Constant.strModel)
            {
                // String.Equals(string) is an ordinal, case-sensitive match, so "abc" does not
                // match "ABC". An entry with a null or empty Name is also accepted, so if such an
                // entry comes before the real match, its values are used instead.
                if (model.Name.Equals(modelname) || String.IsNullOrEmpty(model.Name))
                {
                    Parameter_WLAN_SSID = model.WIFISSID;
                    Parameter_Bluetooth_DeviceName = model.BTDeviceName;
                    // The loop stops at the first accepted entry, so later entries with the same
                    // name are never read.
                    break;
                }
            }
        }
    }//end of Class XML
}//end of namespace
