/*
 * Checks that, once a domain is saved in the system configuration, the Administration service
 * lists that domain's users and groups, and that access lists built from them are stored per
 * question GUID. The same list is read back through the Enrollment service. The console's
 * questions page must store a group chosen from its list. The last test checks the users page and
 * its export for domain users who have not enrolled.
 */
using System;
using System.Net;
using Xunit;
using static Security.Tests.WebServiceTests;

namespace Security.Tests
{
    /// <summary>
    /// The domain's users and groups from the directory stand-in (stubs/Domain), and question ACLs
    /// chosen from them, through the running services.
    /// </summary>
    public class DomainTests
    {
        [Fact]
        public void TheDomainListFillsAfterASaveAndAQuestionsAclIsKept()
        {
            // The domain is saved first, and the directory listing is read only after that.
            AdminSvc.SystemConfiguration configuration = new AdminSvc.SystemConfiguration { NTService = new AdminSvc.NTService { Domain = Domain } };
            Run(new AdminSvc.ModifySystemConfigurationRequest { SystemConfiguration = configuration });
            AdminSvc.SSPRAcl[] domain = (AdminSvc.SSPRAcl[])Run(new AdminSvc.AclInfoRequest { Item = new AdminSvc.AclSearchForAllDomain() });
            AdminSvc.SSPRAcl staff = Assert.Single(domain, acl => acl.Description == "Staff");
            Assert.Equal("S-1-5-21-1-2-3-1105", staff.SID);
            Assert.Equal(AdminSvc.SecurityType.Group, staff.SecurityType);
            AdminSvc.SSPRAcl dave = Assert.Single(domain, acl => acl.Description == "dave");
            Assert.Equal("S-1-5-21-1-2-3-1104", dave.SID);
            Assert.Equal(AdminSvc.SecurityType.User, dave.SecurityType);
            // Six entries in all, users and groups together.
            Assert.Equal(6, domain.Length);

            // The ACL is stored under a new GUID that no question uses.
            Guid question = Guid.NewGuid();
            staff.AceType = AdminSvc.AceType.Allow;
            dave.AceType = AdminSvc.AceType.Deny;
            Run(new AdminSvc.AddQuestionAclRequest { GUID = question.ToString(), Acl = new[] { staff, dave } });
            AdminSvc.SSPRAcl[] kept = (AdminSvc.SSPRAcl[])Run(new AdminSvc.AclInfoRequest { Item = new AdminSvc.AclSearchByGuid { GUID = question } });
            Assert.Equal(2, kept.Length);
            // The deny entry must keep both its type and its user kind on the way back.
            Assert.Contains(kept, acl => acl.SID == dave.SID && acl.AceType == AdminSvc.AceType.Deny && acl.SecurityType == AdminSvc.SecurityType.User);

            // The Enrollment service has its own proxy types, so the same ACL is compared through
            // EnrollSvc enums.
            EnrollSvc.SSPRAcl[] enrolment = Enrollment(new CookieContainer()).SearchForQuestionAcl(new EnrollSvc.AclInfoRequest { Item = new EnrollSvc.AclSearchByGuid { GUID = question } });
            Assert.Contains(enrolment, acl => acl.SID == staff.SID && acl.AceType == EnrollSvc.AceType.Allow && acl.Description == "Staff");
        }

        [Fact]
        public void OnTheQuestionsPageADomainGroupIsAllowedAndKept()
        {
            WebForm page = WebForm.Get(ConsoleTests.Page("questions.aspx")).Post("btNewQuestion");
            Assert.Contains(">Help Desk</option>", page.Html);
            // Choosing the group and pressing the allow button adds it to the editor's list before
            // the question is saved.
            page = page.Set("lbACL", "Help Desk").Post("btAddAllowEntry");
            page = page.Set("txtQuestionText", "Desk you sit at?").Set("txtCorrectWeight", "3").Set("txtWrongWeight", "-3")
                .Set("ckEnabled", "on").Set("ckRequired", null).Set("txtMinLength", "1").Post("btSubmit");
            // Array.Find returns null when no question has this text, and that would fail at
            // .GUID.
            Guid guid = Array.Find((AdminSvc.SystemQuestion[])Run(new AdminSvc.QuestionsInfoRequest { Item = new AdminSvc.QuestionSearchForAll() }), q => q.QuestionText == "Desk you sit at?").GUID;
            AdminSvc.SSPRAcl kept = Assert.Single((AdminSvc.SSPRAcl[])Run(new AdminSvc.AclInfoRequest { Item = new AdminSvc.AclSearchByGuid { GUID = guid } }));
            Assert.Equal("Help Desk", kept.Description);
            Assert.Equal(AdminSvc.AceType.Allow, kept.AceType);
        }

        [Fact]
        public void TheUsersPageListsTheDomainsUsersWhoHaveNotEnrolled()
        {
            Enrol("dave");
            Enrol("bob");
            // Removes bob's enrolment again, so he is a domain user who has not enrolled while
            // dave stays enrolled.
            Run(new AdminSvc.DeleteUsersRequest { UserSids = new[] { "bob" } });
            WebForm page = WebForm.Get(ConsoleTests.Page("users.aspx")).Set("lbShowEnrollType", "1").Post("btSearch");
            // Type 1 lists the users who have not enrolled: bob as plain text in a cell, dave not
            // at all.
            Assert.Contains(">bob</td>", page.Html);
            Assert.DoesNotContain(">dave<", page.Html);
            // Type 2 exports everyone, each with a full name and an enrolled flag.
            string export = WebForm.Get(ConsoleTests.Page("users.aspx")).Set("lbShowEnrollType", "2").Post("btExport").Html;
            Assert.Contains("\"bob\",\"Bob Baker\",No", export);
            Assert.Contains("\"dave\",\"Dave Dyer\",Yes", export);

            // The Reset service is asked about two domain-qualified forms of bob's name, and only
            // the OTHER form must be reported as enrolled.
            Assert.True(Reset(null).IsEnrolled("OTHER\\bob"));
            Assert.False(Reset(null).IsEnrolled("SSPR\\bob"));
        }
    }
}
