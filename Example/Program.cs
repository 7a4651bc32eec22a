/*
 * Signs in the user named by the two command-line arguments, then prints the branch, holiday
 * field, zone and port lists. Each entry is printed as its value and text separated by a tab, with
 * a blank line after each list.
 */
using SMSApplication.Models.CommonInformation;
using System;
using System.Security.Claims;
using System.Web;

public static class Program
{
    // Stand-in for the web host's request and sign-in.
    public static void SignIn(string userId, string role)
    {
        // The context has to exist before a user can be set on it in the next step.
        HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(null));
        HttpContext.Current.User = new ClaimsPrincipal(new ClaimsIdentity(
            new[] { new Claim(ClaimTypes.NameIdentifier, userId), new Claim(ClaimTypes.Role, role) }, "Example"));
    }

    public static void Main(string[] args)
    {
        // The first argument is the user id and the second is the role; with fewer than two
        // arguments this throws.
        SignIn(args[0], args[1]);
        foreach (var list in new[] { LoadComboBox.LoadAllBranch(), LoadComboBox.LoadAllHolidayField(),
            LoadComboBox.LoadAllZone(), LoadComboBox.LoadAllPortNumber() })
        {
            foreach (var item in list)
            {
                Console.WriteLine(item.Value + "\t" + item.Text);
            }
            Console.WriteLine();
        }
    }
}
