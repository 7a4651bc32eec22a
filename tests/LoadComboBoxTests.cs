/*
 * Checks each LoadComboBox list against rows written straight into the database, comparing entries
 * as value=text strings. Each test first clears its own tables, because the tests share the real
 * database.
 */
using Microsoft.EntityFrameworkCore;
using SMSApplication.Models.CommonInformation;
using SMSApplication.Models.DMModel;
using System.IO.Ports;
using System.Linq;
using System.Web.Mvc;
using Xunit;

public class LoadComboBoxTests
{
    static void Sql(string sql, params object[] values)
    {
        // ExecuteSqlRaw sends the {0}-style placeholders as parameters, not as spliced text.
        new SMSAppDBEntities().Database.ExecuteSqlRaw(sql, values);
    }

    static string[] Items(SelectList list)
    {
        return list.Select(i => i.Value + "=" + i.Text).ToArray();
    }

    [Fact]
    public void Branches()
    {
        // The positional VALUES follow column order, code then name; u1 belongs to branch B2 and
        // u2 has no branch.
        Sql("DELETE FROM \"Branches\"; DELETE FROM \"Users\"; INSERT INTO \"Branches\" VALUES ({0}, {1}), ({2}, {3});"
            + "INSERT INTO \"Users\" VALUES ({4}, {2}), ({5}, NULL)", "B1", "N", "B2", "S", "u1", "u2");
        Program.SignIn("admin", "SuperAdmin");
        // A SuperAdmin is expected to get an empty-valued placeholder, an All entry and every
        // branch as code-name.
        Assert.Equal(new[] { "=Select Branch", "All=All", "B1=B1-N", "B2=B2-S" }, Items(LoadComboBox.LoadAllBranch()));
        Sql("UPDATE \"Branches\" SET \"BranchName\" = {0}", "T");
        Program.SignIn("u1", "User");
        // An ordinary user is expected to get only their own branch with the renamed T, and no
        // placeholder.
        Assert.Equal(new[] { "B2=B2-T" }, Items(LoadComboBox.LoadAllBranch()));
        Program.SignIn("u2", "User");
        // A user whose branch is null is expected to get an empty list.
        Assert.Empty(LoadComboBox.LoadAllBranch());
    }

    [Fact]
    public void HolidayFields()
    {
        Sql("DELETE FROM \"Areas\"; INSERT INTO \"Areas\" VALUES ({0}, {1})", "A1", "F");
        // Field text is expected to be the area name alone, with no code prefix.
        Assert.Equal(new[] { "=Select Field", "All=All", "A1=F" }, Items(LoadComboBox.LoadAllHolidayField()));
    }

    [Fact]
    public void Zones()
    {
        Sql("DELETE FROM \"Zones\"; INSERT INTO \"Zones\" VALUES ({0}, {1})", "Z1", "E");
        // Zones are expected to have a placeholder but no All entry.
        Assert.Equal(new[] { "=Select Zone Name", "Z1=Z1-E" }, Items(LoadComboBox.LoadAllZone()));
    }

    [Fact]
    public void Ports()
    {
        // The port texts must equal the machine's serial port names, in the same order.
        Assert.Equal(SerialPort.GetPortNames(), LoadComboBox.LoadAllPortNumber().Select(i => i.Text));
    }
}
