/*
 * Carries the data for creating a user in a solution: identifiers, user name, hashed password,
 * email, default language, and optional default user type, group and level IDs.
 */
namespace Silver.Models.ViewModels;

public class NewSilverUserViewModel
{
    public Guid UserId { get; set; }

    public string SolutionName { get; set; }

    public string UserName { get; set; }

    public string HashedPassword { get; set; }

    public string Email { get; set; }

    public Guid AccessControllerID { get; set; }

    public string DefaultLanguageCode { get; set; }

    public Guid? DefaultUserTypeID { get; set; }

    public Guid? DefaultUserGroupID { get; set; }

    public Guid? DefaultUserLevelID { get; set; }

    public string UserControllerID { get; set; }
}
