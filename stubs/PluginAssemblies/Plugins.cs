// Stand-ins for the host program's managed plug-in controls and dialogs (WinForms) that part 001
// hosts in its control sites: the members the part calls, keeping their state so a caller can see
// the effect.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace NationalInstruments.SignalExpress.Plugins
{
    public class ChannelView : UserControl
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };

        public ChannelView()
        {
            grid.Columns.Add("Machine", "Machine");
            grid.Columns.Add("Variable", "Variable");
            grid.Columns.Add("Value", "Value");
            Controls.Add(grid);
            SharedVarTable = new SharedVarTable(grid);
        }

        public List<object> AvailableViewTypes { get; } = new List<object>();
        public object VisibleViewType { get; set; }
        public SharedVarTable SharedVarTable { get; }
        /// <summary>The workbook file the table goes to and comes from (tab-separated rows).</summary>
        public string ExcelFileName { get; set; } = Path.Combine(Path.GetTempPath(), "ChannelView.xls");
        public int ValidateCount { get; private set; }

        public void ExportToExcel()
        {
            File.WriteAllLines(ExcelFileName, grid.Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("\t", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))));
        }

        public void ImportFromExcel()
        {
            grid.Rows.Clear();
            foreach (string line in File.ReadAllLines(ExcelFileName))
            {
                grid.Rows.Add(line.Split('\t'));
            }
        }

        public void ValidateState() => ValidateCount++;
    }

    public class SharedVarTable
    {
        private readonly DataGridView grid;

        internal SharedVarTable(DataGridView grid) { this.grid = grid; }

        public List<string> Machines { get; } = new List<string>();

        public void AddMachine(string machineName)
        {
            Machines.Add(machineName);
            grid.Rows.Add(machineName, "", "");
        }

        public void RemoveMachine(string machineName)
        {
            Machines.Remove(machineName);
            foreach (DataGridViewRow row in grid.Rows.Cast<DataGridViewRow>().ToList())
            {
                if (Convert.ToString(row.Cells[0].Value) == machineName)
                {
                    grid.Rows.Remove(row);
                }
            }
        }
    }

    public class DataView : UserControl { }

    public class DataView1OrN : DataView { }

    public class PropertyView : UserControl { }

    public class Toolbox : UserControl
    {
        public event EventHandler ActivateMe;
    }

    [Flags]
    public enum EventType
    {
        Debug = 1,
        Warning = 2,
        Information = 4,
        StepStarted = 8,
        StepFinished = 16,
        Error = 32,
        User = 64,
    }

    public class EventSource
    {
        public long Unknown { get; set; }
    }

    public class EventItem
    {
        public delegate void GoToEventSourceHandler(object sender, long id);
        public EventSource SourceItem { get; set; }
        public EventType Type { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// A list of events shown through the ViewOnly filter, with a summary line of counts per type.
    /// </summary>
    public class EventViewer : UserControl
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly Label summary = new Label { Dock = DockStyle.Bottom, Height = 20 };
        private EventType viewOnly = (EventType)127;
        private int logSize = 1000;
        private EventItem selected;

        public event EventItem.GoToEventSourceHandler GoToItemSource;
        public event EventHandler ViewCleared;
        public event EventHandler ItemDoubleClicked;

        public EventViewer()
        {
            list.Columns.Add("Type", 100);
            list.Columns.Add("Message", 300);
            list.Columns.Add("Source", 80);
            list.SelectedIndexChanged += (s, e) => selected = list.SelectedItems.Count > 0 ? (EventItem)list.SelectedItems[0].Tag : null;
            list.DoubleClick += (s, e) => ItemDoubleClicked?.Invoke(this, e);
            Controls.Add(list);
            Controls.Add(summary);
        }

        public List<EventItem> Items { get; } = new List<EventItem>();
        public int PropertiesShown { get; private set; }

        public EventType ViewOnly
        {
            get => viewOnly;
            set { viewOnly = value; Refill(); }
        }

        public bool ShowSummary
        {
            get => summary.Visible;
            set => summary.Visible = value;
        }

        public int LogSize
        {
            get => logSize;
            set
            {
                logSize = value;
                if (Items.Count > logSize)
                {
                    Items.RemoveRange(0, Items.Count - Math.Max(logSize, 0));
                }
                Refill();
            }
        }

        public EventItem SelectedItem
        {
            get => selected;
            set
            {
                selected = value;
                foreach (ListViewItem row in list.Items)
                {
                    row.Selected = row.Tag == value;
                }
            }
        }

        public void Add(EventItem item)
        {
            Items.Add(item);
            LogSize = logSize;
        }

        public void Clear()
        {
            Items.Clear();
            Refill();
            ViewCleared?.Invoke(this, EventArgs.Empty);
        }

        public void ViewProperties() => PropertiesShown++;

        /// <summary>The rows the filter lets through.</summary>
        public IEnumerable<EventItem> VisibleItems => Items.Where(i => (i.Type & viewOnly) != 0);

        private void Refill()
        {
            list.Items.Clear();
            foreach (EventItem item in VisibleItems)
            {
                list.Items.Add(new ListViewItem(new[] { item.Type.ToString(), item.Message, item.SourceItem?.Unknown.ToString() }) { Tag = item });
            }
            summary.Text = string.Join("  ", Enum.GetValues(typeof(EventType)).Cast<EventType>()
                .Select(t => t + ": " + Items.Count(i => i.Type == t)));
        }
    }

    public class OptionsDlg : Form { }

    /// <summary>The dialog that asks for a machine name, to add it or (DeleteDialog) remove it.</summary>
    public class AddMachine : Form
    {
        private readonly TextBox name = new TextBox { Left = 110, Top = 18, Width = 200 };
        private bool deleteDialog;

        public AddMachine()
        {
            Text = "Add Machine";
            ClientSize = new Size(330, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 150, Top = 55, Width = 75 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 235, Top = 55, Width = 75 };
            Controls.Add(new Label { Text = "Machine name:", Left = 12, Top = 21, Width = 95 });
            Controls.Add(name);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string MachineName
        {
            get => name.Text;
            set => name.Text = value;
        }

        public bool DeleteDialog
        {
            get => deleteDialog;
            set { deleteDialog = value; Text = value ? "Remove Machine" : "Add Machine"; }
        }
    }

    /// <summary>Excel is not found on this machine; the limits and range rules are those of a workbook.</summary>
    public static class ExcelExporter
    {
        public const int RowLimit = 1048576;
        private const int ColumnLimit = 16384;

        public static bool IsExcelInstalled() => false;

        public static int GetRowLimit() => RowLimit;

        /// <summary>An A1 cell or A1:B2 range inside the sheet's rows and columns.</summary>
        public static bool IsCellRangeValid(string rangeName)
        {
            string[] cells = (rangeName ?? "").Split(':');
            return cells.Length <= 2 && cells.All(IsCell);
        }

        private static bool IsCell(string cell)
        {
            int i = 0, column = 0;
            while (i < cell.Length && char.IsLetter(cell[i]) && i < 3)
            {
                column = column * 26 + (char.ToUpperInvariant(cell[i++]) - 'A' + 1);
            }
            return i > 0 && column <= ColumnLimit && int.TryParse(cell.Substring(i), out int row)
                && cell.Substring(i).All(char.IsDigit) && row >= 1 && row <= RowLimit;
        }
    }

    public class mxwSharedVariableView : UserControl
    {
        public delegate void MouseEnterEventHandler(object sender, EventArgs e);
        public event EventHandler ApplyEvent;
        public event MouseEnterEventHandler MouseEnterEvent;
        public string[] NetworkPathList { get; set; }
        public double UpdateRate { get; set; }
        public bool Destroyed { get; private set; }

        public void Destroy()
        {
            Destroyed = true;
            Dispose();
        }
    }

    public static class DotNetCSHelpers
    {
        public static int UninitializeCount { get; private set; }

        public static void Uninitialize() => UninitializeCount++;
    }
}

namespace NationalInstruments.SignalExpress.Plugins.Designer
{
    public class DesignerView : UserControl
    {
        public int SelectCount { get; private set; }
        public int ValidateCount { get; private set; }
        public List<CommandID> Invoked { get; } = new List<CommandID>();

        public void DoSelect() => SelectCount++;
        public void ValidateState() => ValidateCount++;
        public void GlobalInvoke(CommandID command) => Invoked.Add(command);
    }
}
