using System;
using System.Runtime.InteropServices;
namespace DradeLor
{
    ///<summary>
    ///底层消息回调接口
    ///</summary>
    public abstract class BaseMessage : System.IDisposable
    {
        ///<summary>
        ///当收到新消息时触发
        ///</summary>
        ///<param name="msg">消息类型</param>
        ///<param name="param">消息的附属参数</param>
        public abstract void raiseEvent(uint msg, string param);

        private void CleanupNative()
        {
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                CleanupNative();
            }
        }

        public void Dispose()
        {
            // This calls the virtual overload, so a subclass's cleanup runs first and then chains
            // down to this one.
            Dispose(true);

            // Disposal has already run, so the garbage collector is told no finalization is
            // needed.
            GC.SuppressFinalize(this);
        }
    }

    public class EBEvent : BaseMessage
    {
        /// <summary>
        /// This is private, so it hides the base method instead of overriding it. Each Dispose
        /// level calls its own copy.
        /// </summary>
        private void CleanupNative()
        {
        }

        [DllImport("DradeLor.dll", ExactSpelling = true)]
        private static extern int dgetThreadCount();

        ///<summary>
        ///创建线程池
        ///</summary>
        ///<param name="threadCount">线程数量</param>
        [DllImport("DradeLor.dll", ExactSpelling = true)]
        private static extern unsafe void dcreateThreadPool(int threadCount);
        public static unsafe void createThreadPool(){
            // The thread count is read from the engine and passed straight back to it, so only the
            // native side sets the pool size.
            dcreateThreadPool(dgetThreadCount());
        }

        ///<summary>
        ///把消息交给底层引擎，字符串以 UTF-8 传递
        ///</summary>
        [DllImport("DradeLor.dll", ExactSpelling = true)]
        private static extern void draiseEvent(uint msg, [MarshalAs(UnmanagedType.LPUTF8Str)] string param);
        public override void raiseEvent(uint msg, string param)
        {
            draiseEvent(msg, param);
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Without braces, this if governs the whole try/finally and the else pairs with it.
            // The finally makes the base cleanup run even when CleanupNative throws.
            if (disposing)
            try{
                CleanupNative();
            }finally {
                base.Dispose(true);
            }
            else {
                // On the finalizer path, false is passed so the base skips managed cleanup.
                base.Dispose(false);
            }
        }
    }

    ///<summary>
    ///回调消息
    ///</summary>
    public enum MessageCode
    {
        /// <summary>
        /// 消息空
        /// </summary>
        BwMsgNull = 0,
        /// <summary>
        /// 测试码创建成功
        /// </summary>
        CreateTestCode = 1,
        /// <summary>
        /// 二维码获取成功
        /// </summary>
        GetQRCode,
        /// <summary>
        /// 二维码获取失败
        /// </summary>
        GetQRError,
        /// <summary>
        /// 参与者状态
        /// </summary>
        GetUserStatus,
        /// <summary>
        /// 获取用户信息失败
        /// </summary>
        GetUserFailer,
        /// <summary>
        /// 用户登录成功
        /// </summary>
        UserLogin,
        /// <summary>
        /// 登录失败
        /// </summary>
        LogError,
        /// <summary>
        /// 修改密码成功
        /// </summary>
        PWDMODIFY,
        /// <summary>
        /// 修改密码失败
        /// </summary>
        PwdModifyError,
        /// <summary>
        /// 密码找回成功
        /// </summary>
        FindPassword,
        /// <summary>
        /// 密码找回失败
        /// </summary>
        FindPWDError,
        /// <summary>
        /// 用户注销
        /// </summary>
        UserRelative,
        /// <summary>
        /// 下载文件
        /// </summary>
        DownFile,
        /// <summary>
        /// 用户关闭或者用户结成功
        /// </summary>
        RelError,
        /// <summary>
        /// 测试码过期
        /// </summary>
        SetOutDate,
        /// <summary>
        /// 扫描仪连接状态
        /// </summary>
        ScannerConnChange,
        /// <summary>
        /// 记住密码
        /// </summary>
        RememberPwd,
        /// <summary>
        /// 自动登录
        /// </summary>
        ReadUserPwd,
        /// <summary>
        /// 操作系统版本
        /// </summary>
        OsVersion,
        /// <summary>
        /// 执行SHELL
        /// </summary>
        ShellOpen,
        /// <summary>
        /// 消息提示
        /// </summary>
        ShowMsg,
        /// <summary>
        /// 设置参数
        /// </summary>
        SetParam,
        /// <summary>
        /// 输入代码
        /// </summary>
        InputCode,
    }
}
