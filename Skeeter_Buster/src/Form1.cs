/*
 * Edits a simulation's inputs on a Windows form and writes them to a configuration file. Browse
 * buttons fill the eight weather-file boxes, and radio and check handlers enable only the boxes
 * their choice uses. Saving walks the whole control tree through WriteInputs, keyed by each
 * control's Tag. Houses, containers and egg cohorts typed into the Container_* and Eggs_* boxes
 * are kept in the houses dictionary. The Add buttons append snapshots to it, and the Refresh
 * methods, also run by the number pickers, show the picked entry back in the same boxes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Skeeter_Buster
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            // InitializeComponent creates every control the handlers below read or write, so it
            // has to run before any of them.
            InitializeComponent();
        }

        /// <summary>
        /// Each weather button shares one dialog, opened at the process's current directory, and
        /// copies the chosen path into its own year's box; a cancelled dialog leaves the box as it
        /// was.
        /// </summary>
        private void SetYearOneWeatherFile_BT_Click(object sender, EventArgs e)
        {
            WeatherFile_OpenFileDialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            if (WeatherFile_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                YearOneWeatherFile_TB.Text = WeatherFile_OpenFileDialog.FileName;
            }
        }

        private void SetYearTwoWeatherFile_BT_Click(object sender, EventArgs e)
        {
            WeatherFile_OpenFileDialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            if (WeatherFile_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                YearTwoWeatherFile_TB.Text = WeatherFile_OpenFileDialog.FileName;
            }
        }

        private void SetYearThreeWeatherFile_BT_Click(object sender, EventArgs e)
        {
            WeatherFile_OpenFileDialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            if (WeatherFile_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                YearThreeWeatherFile_TB.Text = WeatherFile_OpenFileDialog.FileName;
            }
        }

        private void SetYearFourWeatherFile_BT_Click(object sender, EventArgs e)
        {
            WeatherFile_OpenFileDialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            if (WeatherFile_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                YearFourWeatherFile_TB.Text = WeatherFile_OpenFileDialog.FileName;
            }
        }

        private void SetYearFiveWeatherFile_BT_Click(object sender, EventArgs e)
        {
            WeatherFile_OpenFileDialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            if (WeatherFile_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                YearFiveWeatherFile_TB.Text = WeatherFile_OpenFileDialog.FileName;
            }
        }

        private void SetYearSixWeatherFile_BT_Click(object sender, EventArgs e)
        {
            WeatherFile_OpenFileDialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            if (WeatherFile_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                YearSixWeatherFile_TB.Text = WeatherFile_OpenFileDialog.FileName;
            }
        }
        private void SetYearSevenWeatherFile_BT_Click(object sender, EventArgs e)
        {
            WeatherFile_OpenFileDialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            if (WeatherFile_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                YearSevenWeatherFile_TB.Text = WeatherFile_OpenFileDialog.FileName;
            }
        }

        private void SetYearEightWeatherFile_BT_Click(object sender, EventArgs e)
        {
            WeatherFile_OpenFileDialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            if (WeatherFile_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                YearEightWeatherFile_TB.Text = WeatherFile_OpenFileDialog.FileName;
            }
        }

        /// <summary>
        /// SaveConfigFile reads the dialog's FileName, so it runs only after the dialog returns OK;
        /// a cancel writes nothing.
        /// </summary>
        private void ConfFile_SaveFile_BT_Click(object sender, EventArgs e)
        {
            OutputSaveFileDialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            if (OutputSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                SaveConfigFile();
            }
        }

        /// <summary>
        /// Picking another container number shows that container's stored values and then its egg
        /// cohorts.
        /// </summary>
        private void AddContainer_Container_nUD_ValueChanged(object sender, EventArgs e)
        {
            Refresh_House_Container();
        }

        private void Eggs_nUD_ValueChanged(object sender, EventArgs e)
        {
            Refresh_Container_EggCohorts();
        }

        /// <summary>
        /// Linear enables only the maximum age, while the from-age choice below enables maximum and
        /// senescence age. Both handlers set the same two boxes, so whichever runs last decides
        /// their final state. Leaving either button for some other choice disables both.
        /// </summary>
        private void FemaleAgeDependenceLinear_RB_CheckedChanged(object sender, EventArgs e)
        {
            if (FemaleAgeDependenceLinear_RB.Checked)
            {
                FemaleAdultMaximumAge_TB.Enabled = true;
                FemaleAdultSenescenceAge_TB.Enabled = false;
            }
            else
            {
                FemaleAdultMaximumAge_TB.Enabled = false;
                FemaleAdultSenescenceAge_TB.Enabled = false;
            }
        }

        private void FemaleAgeDependenceLinearFromAge_RB_CheckedChanged(object sender, EventArgs e)
        {
            if (FemaleAgeDependenceLinearFromAge_RB.Checked)
            {
                FemaleAdultMaximumAge_TB.Enabled = true;
                FemaleAdultSenescenceAge_TB.Enabled = true;
            }
            else
            {
                FemaleAdultMaximumAge_TB.Enabled = false;
                FemaleAdultSenescenceAge_TB.Enabled = false;
            }
        }

        private void MaleAgeDependenceLinear_RB_CheckedChanged(object sender, EventArgs e)
        {
            if (MaleAgeDependenceLinear_RB.Checked)
            {
                MaleAdultMaximumAge_TB.Enabled = true;
                MaleAdultSenescenceAge_TB.Enabled = false;
            }
            else
            {
                MaleAdultMaximumAge_TB.Enabled = false;
                MaleAdultSenescenceAge_TB.Enabled = false;
            }
        }

        private void MaleAgeDependenceLinearFromAge_RB_CheckedChanged(object sender, EventArgs e)
        {
            if (MaleAgeDependenceLinearFromAge_RB.Checked)
            {
                MaleAdultMaximumAge_TB.Enabled = true;
                MaleAdultSenescenceAge_TB.Enabled = true;
            }
            else
            {
                MaleAdultMaximumAge_TB.Enabled = false;
                MaleAdultSenescenceAge_TB.Enabled = false;
            }
        }

        /// <summary>
        /// Either box failing to parse leaves everything unchanged. Rows 10 and columns 12 give 120
        /// houses and a top row index of 9; the columns handler below sets the top column index to
        /// 11 the same way.
        /// </summary>
        private void Rows_TB_TextChanged(object sender, EventArgs e)
        {
            int rows, columns;
            if (!int.TryParse(Rows_TB.Text, out rows) || !int.TryParse(Columns_TB.Text, out columns))
                return;
            HousesTB.Text = Convert.ToString(columns * rows);
            OvitrapsPatternDefine_RowHi_TB.Text = Convert.ToString(rows - 1);
        }

        private void Columns_TB_TextChanged(object sender, EventArgs e)
        {
            int rows, columns;
            if (!int.TryParse(Rows_TB.Text, out rows) || !int.TryParse(Columns_TB.Text, out columns))
                return;
            HousesTB.Text = Convert.ToString(columns * rows);
            OvitrapsPatternDefine_ColHi_TB.Text = Convert.ToString(columns - 1);
        }

        /// <summary>
        /// The two rescue cost boxes are editable only while rescue is ticked.
        /// </summary>
        private void IsRescue_CB_CheckedChanged(object sender, EventArgs e)
        {
            RescueFitnessCost_TB.Enabled = IsRescue_CB.Checked;
            RescueFitnessCostDominance_TB.Enabled = IsRescue_CB.Checked;
        }

        /// <summary>
        /// The random pattern's probability box and the defined pattern's row and column bounds are
        /// enabled only while their own button is checked.
        /// </summary>
        private void OvitrapsPatternRandom_RB_CheckedChanged(object sender, EventArgs e)
        {
            label295.Enabled = OvitrapsPatternRandom_RB.Checked;
            OvitrapsPatternRandomProba_TB.Enabled = OvitrapsPatternRandom_RB.Checked;
        }

        private void OvitrapsPatternDefine_RB_CheckedChanged(object sender, EventArgs e)
        {
            label296.Enabled = OvitrapsPatternDefine_RB.Checked;
            label297.Enabled = OvitrapsPatternDefine_RB.Checked;
            label298.Enabled = OvitrapsPatternDefine_RB.Checked;
            label299.Enabled = OvitrapsPatternDefine_RB.Checked;
            OvitrapsPatternDefine_RowLo_TB.Enabled = OvitrapsPatternDefine_RB.Checked;
            OvitrapsPatternDefine_RowHi_TB.Enabled = OvitrapsPatternDefine_RB.Checked;
            OvitrapsPatternDefine_ColLo_TB.Enabled = OvitrapsPatternDefine_RB.Checked;
            OvitrapsPatternDefine_ColHi_TB.Enabled = OvitrapsPatternDefine_RB.Checked;
        }

        private void label318_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes every input of the form as a KEY = value line, the key riding on the control's
        /// Tag: text boxes as typed, check boxes as 1 or 0, a radio group as the value of its
        /// checked button, a combo box as its item's index.
        /// </summary>
        private void SaveConfigFile()
        {
            var config = new ConfigFile();
            // Starting at the form itself lets the recursion reach controls nested inside panels,
            // tabs or group boxes.
            WriteInputs(config, this);
            config.save(OutputSaveFileDialog.FileName);
        }

        private static void WriteInputs(ConfigFile config, Control parent)
        {
            // Every control is visited, tagged or not, because an untagged container can still
            // hold tagged inputs.
            foreach (Control control in parent.Controls)
            {
                // Radio buttons are skipped here; their value is written once through their tagged
                // GroupBox, as the string Tag of its first checked radio, or null when none is
                // checked. Numbers use the invariant culture, so 1.5 is written as 1.5 and never
                // as 1,5.
                if (control.Tag is string key && !(control is RadioButton))
                    config.add(key, control is CheckBox check ? (check.Checked ? "1" : "0")
                        : control is ComboBox list ? list.SelectedIndex.ToString(CultureInfo.InvariantCulture)
                        : control is NumericUpDown number ? number.Value.ToString(CultureInfo.InvariantCulture)
                        : control is GroupBox ? control.Controls.OfType<RadioButton>().Where(radio => radio.Checked).Select(radio => (string)radio.Tag).FirstOrDefault()
                        : control.Text);
                // Recursing after the write means a tagged group box and tagged boxes inside it
                // are all written.
                WriteInputs(config, control);
            }
        }

        /// <summary>
        /// For each house number, its containers: each the values of the Container_* boxes and its
        /// egg cohorts, each the values of the Eggs_* boxes, kept as typed.
        /// </summary>
        private readonly Dictionary<int, List<(List<string> Values, List<List<string>> EggCohorts)>> houses = new Dictionary<int, List<(List<string> Values, List<List<string>> EggCohorts)>>();

        /// <summary>
        /// ValuesOf and Show match values to boxes by position, so this order must stay the same
        /// for saving and showing. Reordering or inserting boxes would misalign snapshots already
        /// held in houses.
        /// </summary>
        private Control[] ContainerBoxes => new Control[] { Container_Covered_CB, Container_Height_TB, Container_Surfacearea_TB, Container_Monthly_turnover_TB, Container_Sunexposure_TB, Container_Daily_FoodLoss_TB, Container_Daily_FoodGain_TB, Container_CoverReduction_TB, Container_Fillingmethod_TB, Container_Drawdown_TB, Container_WatershedRatio_TB, Container_InitialLarvalFood_TB, Container_InitialWaterLevel_TB };

        private Control[] EggBoxes => new Control[] { Eggs_Number_TB, Eggs_Level_Laid_TB, Eggs_PhysDev_TB, Eggs_Age_TB, Eggs_ReleaseDate_TB, Eggs_Genotype_TB, Eggs_Wolbachia_TB, Eggs_Mature_CB };

        /// <summary>
        /// A check box is stored as True or False, the form that bool.Parse in Show reads back,
        /// unlike the 1 or 0 written to the config file.
        /// </summary>
        private static List<string> ValuesOf(Control[] boxes)
        {
            return boxes.Select(box => box is CheckBox check ? check.Checked.ToString() : box.Text).ToList();
        }

        /// <summary>
        /// values must hold at least as many entries as boxes, in the same order that ValuesOf
        /// produced them.
        /// </summary>
        private static void Show(Control[] boxes, List<string> values)
        {
            for (int i = 0; i < boxes.Length; i++)
            {
                if (boxes[i] is CheckBox check)
                    check.Checked = bool.Parse(values[i]);
                else
                    boxes[i].Text = values[i];
            }
        }

        /// <summary>
        /// The containers of the house shown, or none.
        /// </summary>
        private List<(List<string> Values, List<List<string>> EggCohorts)> ShownContainers()
        {
            // A house number with nothing added yields a fresh empty list that is not stored, so
            // adding to it would be lost.
            houses.TryGetValue((int)AddContainer_House_nUD.Value, out var containers);
            return containers ?? new List<(List<string> Values, List<List<string>> EggCohorts)>();
        }

        private void AddContainer_BT_Click(object sender, EventArgs e)
        {
            // The target house comes from the text box, not the picker, and any integer is
            // accepted; text that is not an integer adds nothing.
            if (!int.TryParse(AddContainer_toHouse_TB.Text, out int house))
                return;
            if (!houses.ContainsKey(house))
                houses[house] = new List<(List<string> Values, List<List<string>> EggCohorts)>();
            // The container is a snapshot of the boxes as they are now, with no egg cohorts yet;
            // later edits to the boxes do not change it.
            houses[house].Add((ValuesOf(ContainerBoxes), new List<List<string>>()));
            Refresh_House_Container();
        }

        /// <summary>
        /// The egg cohorts of the container shown, or none when the house shown has no container.
        /// </summary>
        private List<List<string>> ShownEggCohorts()
        {
            var containers = ShownContainers();
            // The picker is 1-based, so container 2 is list index 1. Returning null, rather than
            // an empty list, lets callers skip adding when there is no container.
            return containers.Count > 0 ? containers[(int)AddContainer_Container_nUD.Value - 1].EggCohorts : null;
        }

        private void AddNewEggsCohort_BT_Click(object sender, EventArgs e)
        {
            // With no container shown, the null-conditional call adds nothing, and the refresh
            // still updates the count.
            ShownEggCohorts()?.Add(ValuesOf(EggBoxes));
            Refresh_Container_EggCohorts();
        }

        /// <summary>
        /// Shows container AddContainer_Container_nUD of house AddContainer_House_nUD, keeping both
        /// numbers within what exists, then that container's egg cohorts; a house with nothing in
        /// it shows a count of 0 and leaves the boxes as they are.
        /// </summary>
        private void Refresh_House_Container()
        {
            // With houses 3 and 7 the picker tops out at 7, yet house 5 still shows 0 containers;
            // with no houses at all the maximum is 0.
            AddContainer_House_nUD.Maximum = houses.Keys.DefaultIfEmpty(0).Max();
            var containers = ShownContainers();
            House_NumberContainers_TB.Text = containers.Count.ToString();
            // The maximum never drops below 1, so the picker keeps a valid range even when the
            // house has no container.
            AddContainer_Container_nUD.Maximum = Math.Max(containers.Count, 1);
            if (containers.Count > 0)
                Show(ContainerBoxes, containers[(int)AddContainer_Container_nUD.Value - 1].Values);
            Refresh_Container_EggCohorts();
        }

        /// <summary>
        /// Shows egg cohort Eggs_nUD of the container shown; a container without any shows 0.
        /// </summary>
        private void Refresh_Container_EggCohorts()
        {
            // Null from ShownEggCohorts, meaning no container, is treated like a container with no
            // cohorts, giving a count of 0 and a picker maximum of 1.
            var cohorts = ShownEggCohorts() ?? new List<List<string>>();
            Container_NumberEggCohorts_TB.Text = cohorts.Count.ToString();
            Eggs_nUD.Maximum = Math.Max(cohorts.Count, 1);
            if (cohorts.Count > 0)
                Show(EggBoxes, cohorts[(int)Eggs_nUD.Value - 1]);
        }
    }
}
