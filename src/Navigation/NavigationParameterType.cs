namespace Silver.Models.Navigation;

/// <summary>
/// Serialized by member name in the type attribute, so renaming a member breaks saved XML.
/// </summary>
public enum NavigationParameterType
{
    /// <summary>
    /// 用是指当前这个参数是来自业务实体ID,当这个参数指向前者的时候需要特殊处理
    /// </summary>
    BusinessEntity,

    /// <summary>
    /// 当前参数指向安全控制用户ID
    /// </summary>
    Security,

    /// <summary>
    /// 常量
    /// </summary>
    Constant,
    
    /// <summary>
    /// 这是基础方法的特定调用，需要返回整个模型
    /// </summary>
    BasementCall,

    /// <summary>
    /// js调用路径
    /// </summary>
    Path,

    /// <summary>
    /// 菜单或event事件本身参数
    /// </summary>
    EntryParameter
}
