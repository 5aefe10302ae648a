/*
 * Declares a form lifecycle contract: Init and Exit take no arguments. Check_DataProcess returns a
 * bool that reports the result of the pre-save check.
 */
namespace PELBENOR.AppCommon5
{
    public interface IFA_WinForm_Common
    {
        #region 方法的接口-启动等相关---20200828

        #region 启动
        /// <summary>
        /// 初始化
        /// </summary>
        void Init();

        /// <summary>
        /// 消毁
        /// </summary>
        void Exit();
        #endregion

        #region 数据处理
        /// <summary>
        /// 段-30_共通-保存前的执行判定---20200828
        /// </summary>
        bool Check_DataProcess();
        #endregion
        #endregion

    }
}
