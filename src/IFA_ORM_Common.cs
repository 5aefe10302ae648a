/*
 * Declares a two-method interface, Match_ORM_KeyValue and Create_ORM_Content. Neither method takes
 * arguments or returns anything, so an implementer must keep its data in its own state.
 */
namespace PELBENOR.AppCommon5
{
    public interface IFA_ORM_Common
    {
        #region 方法的接口-ORM相关-20200828
        #region ORM相关-基本
        /// <summary>
        /// 01-base-数据的ORM
        /// </summary>
        void Match_ORM_KeyValue();

        /// <summary>
        /// 02-base-SQL文的ORM
        /// </summary>
        void Create_ORM_Content();
        #endregion

        #endregion

    }
}
