namespace Privodex.Common.Enum
{
    /// <summary>
    /// 管理员或普通用户登陆状态
    /// </summary>
    public enum EnumLoginState
    {
        /// <summary>
        /// 用户名或密码超时
        /// </summary>
        Err_TimeOut = 0,
        /// <summary>
        /// 用户密码错误次数过多被锁定
        /// </summary>
        Err_Locked = 1,
        /// <summary>
        /// 用户不存在
        /// </summary>
        Err_UserInexistent = 2,
        /// <summary>
        /// 受IP范围限制
        /// </summary>
        Err_IPLimited = 3,
        /// <summary>
        /// 无权限访问
        /// </summary>
        Err_NoAuthority = 4,
        /// <summary>
        /// 访问数据码错误
        /// </summary>
        Err_DbException = 5,
        /// <summary>
        /// 登陆成功
        /// </summary>
        Succeed = 6,
        /// <summary>
        /// 用户未通过认证
        /// </summary>
        Err_UnActivation = 7,
        /// <summary>
        /// 用户名或密码错误
        /// </summary>
        Err_NameOrPwdError = 8,
        /// <summary>
        /// 未通过管理员审核资格
        /// </summary>
        Err_NotAdmin = 9,
        /// <summary>
        /// 持续性登陆失败(达到最大次数)
        /// </summary>
        Err_DurativeLogError = 10,
        /// <summary>
        /// 分组使用时间过期
        /// </summary>
        Err_GroupExpire=11
    }
}
