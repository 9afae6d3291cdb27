namespace RalroNix.Dialogs
{
    /*定义委托 更新dgvUDP的显示数据*/
    public delegate void InitDGVUDPValue();
    /*定义委托用来，显示配置模块式中的信息*/
    public delegate void InitDelege();
}
