/*
 * Checks PersonEmail's address rule, how the helper counts invalid addresses and picks validated
 * SPS keys under the primary or secondary mail type, and how the user's printer preference is
 * matched.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Qualerex.MassScheduling.Common.UI;
using Xunit;

namespace Tests
{
    public class RuleTests : UiTest
    {
        [Theory]
        [InlineData("dana.levi@example.org", true)]
        [InlineData("", false)]
        [InlineData("omer.katz(at)example.org", false)]
        [InlineData("maya.cohen@", false)]
        [InlineData("noam@example", false)]
        [InlineData("noam@example.org1", false)]
        public void EmailValidity(string email, bool valid)
        {
            Assert.Equal(valid, PersonEmail.IsValid(email));
        }

        [Fact]
        public void InvalidCountAndValidatedKeysFollowTheMailType()
        {
            var helper = new DistributeMassSchedulingCallInLettersHelper(new List<decimal> { 1001, 1002, 1003, 1004, 1005, 1006 }, PatientEmailsLevel.SPS);
            helper.SelectAllPatients();
            Assert.Equal(3, helper.ProblemticEmailNum);
            // SPS 1002, 1003 and 1006 have invalid primaries, which leaves three valid keys.
            Assert.Equal(new[] { 1001m, 1004m, 1005m }, helper.GetValidatedMailsSPSDistributionInfo().OrderBy(key => key));

            // Set through the type, so this is shared state; the helper is recounted after the
            // change.
            PersonEmail.PersonMailType = MailType.Secondary;
            helper.calcProblematicPatientEmails();
            Assert.Equal(2, helper.ProblemticEmailNum);
            Assert.Equal(new[] { 1001m, 1002m, 1005m, 1006m }, helper.GetValidatedMailsSPSDistributionInfo().OrderBy(key => key));
        }

        [Theory]
        [InlineData(@"\\ris-print\Archive", @"\\ris-print\Archive")]
        [InlineData(@"\\RIS-PRINT\archive", @"\\ris-print\FrontDesk")]
        public void TheUsersPrinterIsPreselectedByExactPath(string preference, string selected)
        {
            XElement data = XElement.Load(dataFile);
            data.Element("Settings").SetAttributeValue("ServerPrinterName", preference);
            data.Save(dataFile);

            Assert.Equal(selected, Open(1001).SendTo);
        }
    }
}
