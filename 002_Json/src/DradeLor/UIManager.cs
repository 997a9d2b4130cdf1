using System.Runtime.InteropServices;
namespace DradeLor
{
    ///<summary>
    ///底层回调给 UI 的消息
    ///</summary>
    ///<param name="msg">消息类型</param>
    ///<param name="param">消息的附属参数，以 UTF-8 传递</param>
    public delegate void SynchronousUIDelegate(uint msg, [MarshalAs(UnmanagedType.LPUTF8Str)] string param);

    ///<summary>
    ///UI管理类：把委托注册为底层引擎的回调
    ///</summary>
    public class UIManager
    {
        [DllImport("DradeLor.dll", ExactSpelling = true)]
        private static extern void dsetCallback(SynchronousUIDelegate callback);

        //底层只保存函数指针，委托由这里保持存活
        private readonly SynchronousUIDelegate callback;

        public UIManager(SynchronousUIDelegate callback)
        {
            this.callback = callback;
            dsetCallback(callback);
        }
    }
}
