/*
 * Holds a user name and a password as plain settable properties.
 */
namespace RDAdminPro
{
  public class User
  {
    public string UserName { get; set; }
    public string Password { get; set; }
  }
}
