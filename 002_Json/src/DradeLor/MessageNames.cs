/*
 * Gives readable names to MessageCode values: BWMsg for messages the UI handles, UCMsg for
 * requests it sends, and SERVICE_DEF for service requests. Many BWMsg values carry two or three
 * names, so a number alone does not say which name was meant. The same code can also serve as both
 * a request and an answer.
 */
namespace DradeLor
{
    ///<summary>
    ///界面使用的消息名，值取自 MessageCode（见 engine-protocol.md）
    ///</summary>
    public enum BWMsg : uint
    {
        BW_TESTDLL_INPUTERROR = MessageCode.CreateTestCode,
        /// <summary>
        /// The two names are one constant. Enum.ToString or Enum.GetName returns only one of them,
        /// and a switch cannot list both as separate case labels.
        /// </summary>
        UCMSG_QRCODE_START_RESP = MessageCode.GetQRCode,
        BW_CONNECT_DONE = MessageCode.GetQRCode,
        UCMSG_QRCODE_RESP = MessageCode.GetQRError,
        BW_INPUTERROR = MessageCode.GetQRError,
        UCMSG_USERSTATUS_RESP = MessageCode.GetUserStatus,
        BW_FLOW_REMAIND = MessageCode.GetUserStatus,
        UCMSG_USERBUSY_RESP = MessageCode.GetUserFailer,
        BW_LOGIN_NOPASS = MessageCode.GetUserFailer,
        UCMSG_USERLOGIN_RESP = MessageCode.UserLogin,
        BW_LOGIN_DONE = MessageCode.UserLogin,
        UCMSG_COMMHTTP_RESP = MessageCode.LogError,
        BW_NET_ERROR = MessageCode.LogError,
        BM_CHANGEPWD = MessageCode.PWDMODIFY,
        ES_CHANGEPWD_DONE = MessageCode.PWDMODIFY,
        ES_CHANGEPWD_ERROR = MessageCode.PwdModifyError,
        BM_FORGET_PWD = MessageCode.FindPassword,
        BW_FORGET_PWD_GETQRCODE = MessageCode.FindPWDError,
        /// <summary>
        /// Three names share UserRelative, and SERVICE_DEF_GET_RELATIVE below uses the same value.
        /// </summary>
        UCMSG_UPDATE_REQ = MessageCode.UserRelative,
        UCMSG_UPDATE_RESP = MessageCode.UserRelative,
        BM_QUIT = MessageCode.UserRelative,
        UCMSG_DEVICE_RESP = MessageCode.ScannerConnChange,
        BM_GET_DOING_INFO = MessageCode.ScannerConnChange,
        UCMSG_DBPWD_RESP = MessageCode.ReadUserPwd,
        BW_CHECK_PHONE_OR_EMAIL = MessageCode.ReadUserPwd,
        BW_SET_OSVERSION = MessageCode.OsVersion,
        BW_DISP_NOTICERRORMSG = MessageCode.ShowMsg,
        UCMSG_BILLSCAN_RESP = MessageCode.InputCode,
        BM_GET_DOING_INFO_END = MessageCode.InputCode,
        //设备事件，界面不处理
        UCMSG_DEVICESTATUS_RESP = 24,
        /// <summary>
        /// These two are literals, not MessageCode members, so nothing ties them to MessageCode. If
        /// a MessageCode value used above equals 24 or 25, the names become aliases.
        /// </summary>
        UCMSG_GOODSSCAN_RESP = 25,
    }

    ///<summary>
    ///界面发出的请求名
    ///</summary>
    public enum UCMsg : uint
    {
        /// <summary>
        /// The status request shares GetUserStatus with the BWMsg answer UCMSG_USERSTATUS_RESP, so
        /// the code alone does not show direction.
        /// </summary>
        USER_STATUS_REQ = MessageCode.GetUserStatus,
        USER_LOGIN = MessageCode.UserLogin,
        APP_DOWNLOAD = MessageCode.DownFile,
        REMEMBER_USERPWD = MessageCode.RememberPwd,
        READ_DBPWD = MessageCode.ReadUserPwd,
        FILE_OPENDEAL = MessageCode.ShellOpen,
        SET_REGPARAM = MessageCode.SetParam,
    }

    ///<summary>
    ///服务请求名
    ///</summary>
    public enum SERVICE_DEF : uint
    {
        SERVICE_DEF_GET_QRCODE = MessageCode.GetQRCode,
        SERVICE_DEF_GET_RELATIVE = MessageCode.UserRelative,
        SERVICE_DEF_SET_NETBANK = MessageCode.SetOutDate,
        SERVICE_DEF_SHELL_OPEN = MessageCode.ShellOpen,
    }
}
