namespace QualeLia
{
    public enum UserRole
    {
        Unknown,
        Administrator,
        User,
        Guest
    }

    public enum NaggingPeriodReminderEnum
    {
        Disabled,
        NextLogon,
        InOneDay,
        InOneWeek,
        InOneMonth
    }

    public enum StatusCause
    {
        None
    }

    /// <summary>
    /// The level of a policy status; inside QualeLia it stands for the SDK's SecurityLevel.
    /// </summary>
    public enum SecurityLevel
    {
        Undefined,
        Optional,
        Mandatory,
        Disabled,
        Forbidden
    }

    /// <summary>
    /// The native name formats, with the values of the SDK's UserNameType.
    /// </summary>
    public enum DP_USER_NAME_TYPE
    {
        DP_USER_NAME_UNKNOWN = 0,
        DP_USER_NAME_NETBIOS_DOMAIN = 1,
        DP_USER_NAME_DNS_DOMAIN = 2,
        DP_USER_NAME_SAM_COMPATIBLE = 3,
        DP_USER_NAME_ACCOUNT_SIMPLE = 4,
        DP_USER_NAME_UNIQUE_ID = 5,
        DP_USER_NAME_USER_PRINCIPAL = 6,
        DP_USER_NAME_DISPLAY = 7,
        DP_USER_NAME_SID = 8
    }

    /// <summary>
    /// The native engine's recommendation for a credential.
    /// </summary>
    public enum DPPT_SECURITY_LEVEL
    {
        DPPT_SECURITY_RECOMMEND_ALLOW,
        DPPT_SECURITY_RECOMMEND_REQUIRE,
        DPPT_SECURITY_RECOMMEND_DISABLE,
        DPPT_SECURITY_RECOMMEND_FORBID
    }
}
