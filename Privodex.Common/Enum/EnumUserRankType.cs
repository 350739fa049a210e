/*
 * Three administrator and three user ranks use single bits 1 to 32. UserCRM is 255, all eight low
 * bits set, so a bitwise AND with it is non-zero for every other rank.
 */
using System;
using System.ComponentModel;

namespace Privodex.Common.Enum
{
    [Description("权限等级")]
    public enum EnumUserRankType
    {
        [Description("一级管理员")]
        AdminOne = 1,
        [Description("二级管理员")]
        AdminTwo = 2,
        [Description("三级管理员")]
        AdminThree = 4,
        [Description("一级普通用户")]
        UserOne = 8,
        [Description("二级普通用户")]
        UserTwo = 16,
        [Description("三级普通用户")]
        UserThree = 32,
        [Description("CRM会员管理，不允许登陆，可通过调整等级进行登陆")]
        UserCRM=255
    }
}
