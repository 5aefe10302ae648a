namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// Title and menu setup shared by business main forms.
    /// </summary>
    public interface IFA_业务_主窗体_方法接口
    {
        #region 业务通用功能

        /// <summary>
        /// 27_设定_窗体标题
        /// </summary>
        void 设定_窗体标题();

        /// <summary>
        /// 2A_设定_菜单列表
        /// </summary>
        void 设定_菜单列表();

        #endregion
    }
}
