/*
 * Drives Form1 as a user would: controls are found by name anywhere in the control tree, text is
 * typed or boxes are checked, and buttons are clicked through their protected OnClick, so the
 * form's own handlers run. The tests check that every declared component exists and sits in the
 * tree, and that radio buttons and check boxes enable the right boxes. They also check that grid
 * sizes fill derived fields, that a saved configuration loads back into Module, and that
 * containers and egg cohorts are kept per house and per container.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Skeeter_Buster;
using Xunit;

/// <summary>
/// The window, made under Xvfb and reached through its controls' own events.
/// </summary>
public class WindowTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new WindowTests, and so a new Form1, for every test, and Dispose releases it
    /// afterwards.
    /// </summary>
    private readonly Form1 form = new Form1();

    public void Dispose() => form.Dispose();

    /// <summary>
    /// Find searches child controls recursively by Name, and Single fails the test if a name is
    /// absent or used twice.
    /// </summary>
    private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    /// <summary>
    /// OnClick is protected, so it is reached by reflection; it raises Click just as a real click
    /// does.
    /// </summary>
    private static void Click(Control control) =>
        control.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

    [Fact]
    public void Window_opens_with_every_control_placed()
    {
        // Only fields declared on Form1 whose type derives from Component are counted, and 843 are
        // expected.
        var fields = typeof(Form1).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
            .Where(field => field.FieldType.IsSubclassOf(typeof(Component))).ToList();
        Assert.Equal(843, fields.Count);
        foreach (var field in fields)
        {
            object value = field.GetValue(form);
            Assert.NotNull(value);
            // Tab pages are checked only for sitting in a TabControl. Every other control except
            // the form must be found under its field's name, so Name and field name must agree.
            if (value is TabPage page)
                Assert.IsType<TabControl>(page.Parent);
            else if (value is Control control && !(value is Form))
                Assert.Same(control, Get<Control>(field.Name));
        }
        Assert.Equal("1", Get<RadioButton>("EURB").Tag);
    }

    [Fact]
    public void Age_dependence_enables_the_age_boxes()
    {
        foreach (var sex in new[] { "Female", "Male" })
        {
            var maximum = Get<TextBox>(sex + "AdultMaximumAge_TB");
            var senescence = Get<TextBox>(sex + "AdultSenescenceAge_TB");
            Assert.False(maximum.Enabled || senescence.Enabled);
            // Linear enables only the maximum age, linear-from-age enables both boxes, and none
            // disables both again.
            Get<RadioButton>(sex + "AgeDependenceLinear_RB").Checked = true;
            Assert.True(maximum.Enabled && !senescence.Enabled);
            Get<RadioButton>(sex + "AgeDependenceLinearFromAge_RB").Checked = true;
            Assert.True(maximum.Enabled && senescence.Enabled);
            Get<RadioButton>(sex + "AgeDependenceNone_RB").Checked = true;
            Assert.False(maximum.Enabled || senescence.Enabled);
        }
    }

    [Fact]
    public void Grid_sets_houses_and_ovitrap_bounds()
    {
        // 10 rows by 20 columns give 200 houses and highest ovitrap indexes of 9 and 19, one less
        // than each count.
        Get<TextBox>("Rows_TB").Text = "10";
        Get<TextBox>("Columns_TB").Text = "20";
        Assert.Equal("200", Get<TextBox>("HousesTB").Text);
        Assert.Equal("9", Get<TextBox>("OvitrapsPatternDefine_RowHi_TB").Text);
        Assert.Equal("19", Get<TextBox>("OvitrapsPatternDefine_ColHi_TB").Text);
        // Clearing the rows leaves the derived fields at their last values.
        Get<TextBox>("Rows_TB").Text = "";
        Assert.Equal("200", Get<TextBox>("HousesTB").Text);
        Assert.Equal("9", Get<TextBox>("OvitrapsPatternDefine_RowHi_TB").Text);
    }

    [Fact]
    public void Rescue_and_ovitrap_patterns_enable_their_boxes()
    {
        var rescue = new[] { Get<TextBox>("RescueFitnessCost_TB"), Get<TextBox>("RescueFitnessCostDominance_TB") };
        Assert.All(rescue, box => Assert.False(box.Enabled));
        Get<CheckBox>("IsRescue_CB").Checked = true;
        Assert.All(rescue, box => Assert.True(box.Enabled));

        // Each ovitrap pattern radio button enables its own labels and boxes and disables those of
        // the other pattern.
        var random = new Control[] { Get<Label>("label295"), Get<TextBox>("OvitrapsPatternRandomProba_TB") };
        var define = new Control[] { Get<Label>("label296"), Get<Label>("label299"), Get<TextBox>("OvitrapsPatternDefine_RowLo_TB"), Get<TextBox>("OvitrapsPatternDefine_ColHi_TB") };
        Assert.All(random.Concat(define), control => Assert.False(control.Enabled));
        Get<RadioButton>("OvitrapsPatternRandom_RB").Checked = true;
        Assert.All(random, control => Assert.True(control.Enabled));
        Get<RadioButton>("OvitrapsPatternDefine_RB").Checked = true;
        Assert.All(random, control => Assert.False(control.Enabled));
        Assert.All(define, control => Assert.True(control.Enabled));
    }

    [Fact]
    public void Saved_configuration_loads_into_the_engine()
    {
        string file = Path.GetTempFileName();
        Get<TextBox>("EggNominalSurvival_TB").Text = "0.5";
        Get<RadioButton>("Medea_RB").Checked = true;
        Get<RadioButton>("MD_ScenarioIII_RB").Checked = true;
        Get<ComboBox>("comboBox_SimulationMode").SelectedIndex = 1;
        Get<CheckBox>("Crossrescue_Medea_CB").Checked = true;
        // SaveConfigFile is private, so it is invoked by reflection and writes to the path set in
        // OutputSaveFileDialog.FileName.
        form.OutputSaveFileDialog.FileName = file;
        typeof(Form1).GetMethod("SaveConfigFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
        var config = new ConfigFile(file);
        // DAYS 365 and BORDER 0 come from the form itself, since this test does not set them.
        Assert.Equal("365", config.read("DAYS"));
        Assert.Equal("0", config.read("BORDER"));
        // Loading changes Module's static fields, which EngineTests also uses; the assembly-wide
        // setting keeps the two classes from running at once.
        Module.Load_Parameters(config);
        // Medea_RB gives method 4, MD_ScenarioIII_RB gives MD_TYPE 3, mode index 1 gives
        // SIMULATION_MODE1 true, and the cross-rescue box gives 1.
        Assert.Equal((0.5, 4, 3, true, 1), (Module.NOMINAL_DAILY_SURVIVAL_EGGS, Module.GENETIC_CONTROL_METHOD, Module.MD_TYPE, Module.SIMULATION_MODE1, Module.MEDEA_CROSS_RESCUE));
        Assert.Equal((47.0, 0.01066, 0), (Module.EGG_DAILY_SURVIVAL_HIGH_TEMPERATURE_LIMIT, Module.RO25_EMBRYONATION, Module.FITNESS_COST_STAGE));
        File.Delete(file);
    }

    [Fact]
    public void House_setup_keeps_containers_and_egg_cohorts()
    {
        var height = Get<TextBox>("Container_Height_TB");
        var eggs = Get<TextBox>("Eggs_Number_TB");
        // Two containers go to house 3, one 30 high and one 45 high and covered; the third add
        // uses the house text "three" and leaves house 3 with two containers.
        Get<TextBox>("AddContainer_toHouse_TB").Text = "3";
        height.Text = "30";
        Click(Get<Button>("AddContainer_BT"));
        height.Text = "45";
        Get<CheckBox>("Container_Covered_CB").Checked = true;
        Click(Get<Button>("AddContainer_BT"));
        Get<TextBox>("AddContainer_toHouse_TB").Text = "three";
        Click(Get<Button>("AddContainer_BT"));

        // Choosing a house and a container number loads that container's height and covered state
        // back into the boxes.
        Get<NumericUpDown>("AddContainer_House_nUD").Value = 3;
        Assert.Equal("2", Get<TextBox>("House_NumberContainers_TB").Text);
        Get<NumericUpDown>("AddContainer_Container_nUD").Value = 1;
        Assert.Equal(("30", false), (height.Text, Get<CheckBox>("Container_Covered_CB").Checked));
        Get<NumericUpDown>("AddContainer_Container_nUD").Value = 2;
        Assert.Equal(("45", true), (height.Text, Get<CheckBox>("Container_Covered_CB").Checked));

        // Both egg cohorts go to container 2, which is selected; container 1 then shows 0 cohorts.
        eggs.Text = "100";
        Click(Get<Button>("AddNewEggsCohort_BT"));
        eggs.Text = "250";
        Click(Get<Button>("AddNewEggsCohort_BT"));
        Assert.Equal("2", Get<TextBox>("Container_NumberEggCohorts_TB").Text);
        Get<NumericUpDown>("Eggs_nUD").Value = 1;
        Assert.Equal("100", eggs.Text);
        Get<NumericUpDown>("Eggs_nUD").Value = 2;
        Assert.Equal("250", eggs.Text);
        Get<NumericUpDown>("AddContainer_Container_nUD").Value = 1;
        Assert.Equal("0", Get<TextBox>("Container_NumberEggCohorts_TB").Text);

        // House 1 has no containers, while the height box still shows 30.
        Get<NumericUpDown>("AddContainer_House_nUD").Value = 1;
        Assert.Equal(("0", "30"), (Get<TextBox>("House_NumberContainers_TB").Text, height.Text));
    }
}
