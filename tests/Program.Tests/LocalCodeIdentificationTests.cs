/*
 * Exercises IdentifyTaxCodeForm against a three-entry code library that is placed in the static
 * MainForm.gsLocalCodeLibrary before each test. FormFor builds the form for a GP code and its list
 * row, then reloads the GS codes. PickerOf finds the single GSCodePicker among the form's direct
 * controls. The tests then filter by state or by existing code and read either the picker's
 * selection or the items of its checked list box.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GSClientSecurityCommon.GSSecureService;
using Syvetix.PayrollInspector;
using Xunit;

namespace Program.Tests
{
    public class LocalCodeIdentificationTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so the static library is reset every time;
        /// it has to be in place before FormFor calls ReloadGSCodes.
        /// </summary>
        public LocalCodeIdentificationTests()
        {
            // The library as the GS service would have delivered it.
            MainForm.gsLocalCodeLibrary = new List<BriefLocalCode4>
            {
                new BriefLocalCode4 { LocalTax = "E700102", FullFriendlyName = "PA Pittsburgh EIT" },
                new BriefLocalCode4 { LocalTax = "L700102", FullFriendlyName = "PA Pittsburgh LST" },
                new BriefLocalCode4 { LocalTax = "OHCOL", FullFriendlyName = "OH Columbus City" },
            };
        }

        private static GSCodePicker PickerOf(IdentifyTaxCodeForm form)
        {
            return form.Controls.OfType<GSCodePicker>().Single();
        }

        private static IdentifyTaxCodeForm FormFor(string gpCode, string description)
        {
            var form = new IdentifyTaxCodeForm();
            // The list row carries the GP code, its description and a third column.
            form.InitForGPCode(gpCode, new ListViewItem(new[] { gpCode, description, "Change" }));
            form.ReloadGSCodes();
            return form;
        }

        [Fact]
        public void IdentifyingAMappedCodeOffersItsCurrentSyvetixCodeChecked()
        {
            using (var form = FormFor("PITEIT", "PA Pittsburgh"))
            {
                form.FilterToState("PA");
                form.FilterToExistingCode("E700102");

                // Filtering to the existing code leaves exactly that code selected.
                Assert.Equal(new[] { "E700102" }, PickerOf(form).SelectedItems.Select(c => c.GSLocalTax));
            }
        }

        [Fact]
        public void AGPCodeIsIdentifiedAsOneSyvetixCodeAtMost()
        {
            using (var form = FormFor("PITEIT", "PA Pittsburgh"))
            {
                // Checking every item still leaves only one selection.
                PickerOf(form).CheckAll(true);

                Assert.Single(PickerOf(form).SelectedItems);
            }
        }

        [Fact]
        public void TheStateFilterLeavesOtherStatesOutButKeepsNone()
        {
            using (var form = FormFor("COLS", "OH Columbus"))
            {
                form.FilterToState("OH");
                var picker = PickerOf(form);
                var shown = picker.Controls.OfType<CheckedListBox>().Single().Items.Cast<LocalCodeDescriptionString>().Select(c => c.GSLocalTax);

                // The [null] entry stays first whatever the state, while the two PA codes are
                // filtered out.
                Assert.Equal(new[] { "[null]", "OHCOL" }, shown);
            }
        }
    }
}
