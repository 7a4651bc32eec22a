/*
 * Builds drop-down option lists for branches, areas, zones and the host's serial ports. Each list
 * is a dictionary from code to display text, turned into a SelectList. Placeholder entries go in
 * first. The branch list depends on the user's role and, for other users, on the branch code
 * stored on their user record. Both db and db1 create a new context on every access.
 */
using Microsoft.AspNet.Identity;
using SMSApplication.Models.DMModel;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace SMSApplication.Models.CommonInformation
{
    /// <summary>
    /// Builds the SelectList sources for form drop-downs; every method reads new
    /// contexts, so results reflect the database at call time.
    /// </summary>
    public static class LoadComboBox
    {
        private static SMSAppDBEntities db=>new SMSAppDBEntities();
        public static SelectList LoadAllBranch()
        {
            Dictionary<string,string > item=new Dictionary<string,string >();
            List<Branch> lstBranch =new List<Branch >();
            // SuperAdmin gets the placeholder, "All" and every branch. Other users get only their
            // own branch and no placeholder.
            if (HttpContext.Current.User.IsInRole("SuperAdmin"))
            {
                
                item.Add("","Select Branch");
                item.Add("All","All");
                lstBranch=db.Branches.ToList();
            }
            else
            {
                string UID = HttpContext.Current.User.Identity.GetUserId();
                string branch=db1.Users.Where(s => s.Id == UID).Select(s => s.BranchCode).FirstOrDefault();
                lstBranch=db.Branches.Where(s=>s.BranchCode==branch).ToList();
            }
            lstBranch.ForEach(x=>
            {
                // Dictionary.Add throws ArgumentException if a branch code repeats or equals "" or
                // "All" in the SuperAdmin case.
                item.Add(x.BranchCode,x.BranchCode +"-"+x.BranchName);
            });
            
            // Each dictionary key becomes the option value and its Value becomes the shown text.
            return new SelectList(item,"key","Value");
        }
        public static SelectList LoadAllHolidayField()
        {
            List<Area> lstHolidayField =new List<Area>();
            lstHolidayField = db.Areas.ToList();
            Dictionary<string, string> item =new Dictionary<string,string >();
            item.Add("", "Select Field");
            item.Add("All","All");
            lstHolidayField.ForEach(x =>
            {
                // A null AreaName shows as empty text.
                item.Add(x.AreaCode, x.AreaName??"");
            });
            return new SelectList(item, "key", "Value");
        }
        public static SelectList LoadAllPortNumber()
        {
              // Each port name serves as both option value and text.
              List<string> lst=SerialPort.GetPortNames().ToList();
            return new SelectList(lst);
        }

        //ApplicationDbContext
        static ApplicationDbContext db1=> new ApplicationDbContext();
        public static SelectList LoadAllZone()
        {
            List<Zone> lstZone=new List<Zone>();
            lstZone=db.Zones.ToList();
            Dictionary<string, string> item =new Dictionary<string,string >();
            // Unlike the other lists, this one has no "All" entry.
            item.Add("", "Select Zone Name");
            lstZone.ForEach(x =>
            {
                item.Add(x.ZoneCode, x.ZoneCode + "-" + x.ZoneName);
            });
            return new SelectList(item, "key", "Value");
        }

     

    }

}
