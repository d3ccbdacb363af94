/*
 * Tests drive a real MainForm against the registry and an X display, so they run one at a time.
 * Each test starts with the program's user key deleted and no Windows version value. Start builds
 * and shows a fresh form. WithPopup clicks a combo label and acts inside the popup's message loop.
 * Xdotool sends real pointer input and then pumps messages so the program can react.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ETDSimpleUI.Component.FunctionBlock.Item;
using ETDSimpleUI.Component.FunctionBlock.Item.ListPanel;
using ETDSimpleUI.Library;
using Microsoft.Win32;
using WindowsHook;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ETDSimpleUI.Tests
{
    public class ScrollItemTests : IDisposable
    {
        const string UserKey = @"Software\ETDSimpleUI";
        /// <summary>
        /// Captured per test instance, because xUnit builds one for each test, and restored in
        /// Dispose.
        /// </summary>
        readonly CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
        MainForm form;

        public ScrollItemTests()
        {
            // With false, a missing key is not an error.
            Registry.CurrentUser.DeleteSubKeyTree(UserKey, false);
            // Without CurrentVersion, WIN8Version is false, so both scroll items are shown.
            SetWindowsVersion(null);
        }

        public void Dispose()
        {
            form.Dispose();
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        static void SetWindowsVersion(string version)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
            {
                if (version == null)
                    key.DeleteValue("CurrentVersion", false);
                else
                    key.SetValue("CurrentVersion", version);
            }
        }

        static object Value(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(UserKey))
                return key.GetValue(name);
        }

        void Start()
        {
            form?.Dispose();
            form = new MainForm();
            form.Show();
            Application.DoEvents();
        }

        Label ComboLabel(string item)
        {
            // Throws if the item is not on the form, as with the one-finger item on Windows 8.
            return (Label)form.Controls.Find(item, true)[0].Controls["comb_base_nocomb_label"];
        }

        static void Raise(Control control, string method, EventArgs e)
        {
            // Calls the protected On method by reflection, so the control's handlers run without
            // real input.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        static void AssertLook(Image expected, Label label)
        {
            // Only the top-left pixel is compared, so the images must differ there to be told
            // apart.
            Assert.Equal(((Bitmap)expected).GetPixel(0, 0), ((Bitmap)label.Image).GetPixel(0, 0));
        }

        // Clicks the combo label and runs act while the popup is up; a popup still up after 5 s is closed.
        static PopupWindow_Scroll WithPopup(Label label, Action<PopupWindow_Scroll> act)
        {
            PopupWindow_Scroll popup = null;
            EventHandler idle = null;
            // Idle also fires inside the popup's modal loop. The handler removes itself before
            // act, so act runs only once.
            idle = (s, e) =>
            {
                popup = Application.OpenForms.OfType<PopupWindow_Scroll>().FirstOrDefault(f => f.Visible);
                if (popup == null)
                    return;
                Application.Idle -= idle;
                act(popup);
            };
            Application.Idle += idle;
            using (System.Windows.Forms.Timer timeout = new System.Windows.Forms.Timer())
            {
                timeout.Interval = 5000;
                timeout.Tick += (s, e) => popup?.Close();
                timeout.Start();
                // When the click opens the popup modally, this returns only after the popup
                // closes.
                Raise(label, "OnClick", EventArgs.Empty);
            }
            // Removes the handler in case no popup ever appeared; popup is then null.
            Application.Idle -= idle;
            return popup;
        }

        // xdotool works through the X server as the user does; then the program handles what follows.
        static void Xdotool(string arguments)
        {
            Process.Start("xdotool", arguments).WaitForExit();
            // 25 rounds of 20 ms give about half a second of message handling.
            for (int i = 0; i < 25; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static void ClickAt(Point point)
        {
            Xdotool("mousemove " + point.X + " " + point.Y + " click 1");
        }

        static void ClickRow(PopupWindow_Scroll popup, int row)
        {
            // The middle of a 150 by 24 row.
            ClickAt(popup.Controls["btnMode_" + row].PointToScreen(new Point(75, 12)));
        }

        void ClickMainWindow()
        {
            // The client area is 160 px high, so y is 150, below the item panel, which ends at
            // 120.
            ClickAt(form.PointToScreen(new Point(20, form.ClientSize.Height - 10)));
        }

        [Fact]
        public void Start_ShowsEachItemsSavedMode()
        {
            // A 3 selects the third mode, Linear. The two-finger item has no value, so it falls
            // back to 1, Auto.
            Registry.CurrentUser.CreateSubKey(UserKey).SetValue("OneFinger_Scroll_ComboSelect", 3);
            Start();
            Assert.Equal("Linear", ComboLabel("functionItem_Scroll_1F").Text);
            Assert.Equal("Auto", ComboLabel("functionItem_Scroll_2F").Text);
            // The label font is expected to be scaled by DPIOffset, checked to three decimal
            // places.
            Assert.Equal(Control.DefaultFont.Size * ElanRegistry.DPIOffset, ComboLabel("functionItem_Scroll_1F").Font.Size, 3);
        }

        [Fact]
        public void ComboLabel_LookFollowsThePointerWhileTheWindowIsActive()
        {
            Start();
            Label label = ComboLabel("functionItem_Scroll_1F");
            Control checkBox = label.Parent.Controls["picCheckBox"];
            Color checkBoxLook = checkBox.BackColor;
            // The window is not yet focused, so hovering is expected to leave the normal image.
            Raise(label, "OnMouseEnter", EventArgs.Empty);
            AssertLook(Properties.Resources.dropdown_N, label);
            Xdotool("windowfocus " + form.Handle);
            Raise(label, "OnMouseEnter", EventArgs.Empty);
            AssertLook(Properties.Resources.dropdown_H, label);
            Assert.NotEqual(checkBoxLook, checkBox.BackColor);
            // A press is expected to show the pressed image and to clear this flag.
            MainForm.isBlockClickOnce = true;
            Raise(label, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            AssertLook(Properties.Resources.dropdown_P, label);
            Assert.False(MainForm.isBlockClickOnce);
            Raise(label, "OnMouseLeave", EventArgs.Empty);
            AssertLook(Properties.Resources.dropdown_N, label);
        }

        [Fact]
        public void RightToLeftCultures_UseRtoLImages_AndArabicShiftsThePopup()
        {
            int[] popupX = new int[2];
            string[] cultures = { "he-IL", "ar-SA" };
            for (int i = 0; i < cultures.Length; i++)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultures[i]);
                Start();
                Xdotool("windowfocus " + form.Handle);
                Label label = ComboLabel("functionItem_Scroll_1F");
                AssertLook(Properties.Resources.dropdown_N_RtoL, label);
                Raise(label, "OnMouseEnter", EventArgs.Empty);
                AssertLook(Properties.Resources.dropdown_H_RtoL, label);
                Raise(label, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                AssertLook(Properties.Resources.dropdown_P_RtoL, label);
                popupX[i] = WithPopup(label, popup => ClickMainWindow()).Location.X;
            }
            // The Arabic popup is expected to open 144 px further right than the Hebrew one.
            Assert.Equal(144, popupX[1] - popupX[0]);
        }

        [Fact]
        public void ChoosingAMode_ShowsItSavesItAndWritesTheItemsScrollValues()
        {
            Start();
            string[] names = { null, "Auto", "Inertia", "Linear" };
            // Indexed by row. Row 2, Inertia, expects AutoScroll_Enable 1 and
            // InertialScroll_Enable 0. Row 3, Linear, expects 0 and 1.
            int[][] autoAndInertial = { null, new[] { 0, 0 }, new[] { 1, 0 }, new[] { 0, 1 } };
            foreach (string item in new[] { "1F", "2F" })
            {
                Label label = ComboLabel("functionItem_Scroll_" + item);
                string prefix = item == "1F" ? "EGS_" : "SC_";
                uint preselected = 1;
                // Each sequence visits every row. One finger ends on Auto and two fingers on
                // Inertia, which the reload below checks.
                foreach (int row in item == "1F" ? new[] { 2, 3, 1 } : new[] { 3, 1, 2 })
                {
                    PopupWindow_Scroll shown = null;
                    WithPopup(label, popup =>
                    {
                        // The popup must be modal, owned by the form and open on the previous
                        // choice, which is 1 at first.
                        shown = popup.Modal && popup.Owner == form && popup.CurrentIndex == preselected ? popup : null;
                        ClickRow(popup, row);
                    });
                    Assert.NotNull(shown);
                    Assert.Equal(names[row], label.Text);
                    Assert.Equal((uint)row, item == "1F" ? ElanRegistry.Scroll_1F_Mode : ElanRegistry.Scroll_2F_Mode);
                    Assert.Equal(row, Value(item == "1F" ? "OneFinger_Scroll_ComboSelect" : "TwoFinger_Scroll_ComboSelect"));
                    Assert.Equal(autoAndInertial[row][0], Value(prefix + "AutoScroll_Enable"));
                    Assert.Equal(autoAndInertial[row][1], Value(prefix + "InertialScroll_Enable"));
                    preselected = (uint)row;
                }
            }
            Label twoFinger = ComboLabel("functionItem_Scroll_2F");
            ((FunctionItem_Base)twoFinger.Parent).uiEvent = null;
            // Row 2 is already chosen, so no event is expected; with uiEvent null, one would
            // throw.
            WithPopup(twoFinger, popup => ClickRow(popup, 2)); // the same row again: an event would throw here
            Start();
            Assert.Equal("Auto", ComboLabel("functionItem_Scroll_1F").Text);
            Assert.Equal("Inertia", ComboLabel("functionItem_Scroll_2F").Text);
            // After a reload, the popup opens on the saved row, 2.
            Assert.Equal(2u, WithPopup(ComboLabel("functionItem_Scroll_2F"), popup => ClickMainWindow()).CurrentIndex);
        }

        [Fact]
        public void ChoosingAModeOnWin8_UsesTheWin8PopupAndInertialScrollAlone()
        {
            // "6.1" is below 6.2, so it is not treated as Windows 8.
            SetWindowsVersion("6.1");
            Assert.False(ElanRegistry.WIN8Version);
            SetWindowsVersion("6.2");
            Start();
            Assert.Empty(form.Controls.Find("functionItem_Scroll_1F", true));
            Label label = ComboLabel("functionItem_Scroll_2F");
            foreach (int row in new[] { 2, 1, 2 })
            {
                PopupWindow_Scroll_WIN8 popup = (PopupWindow_Scroll_WIN8)WithPopup(label, shown => ClickRow(shown, row));
                Assert.Equal(row == 1 ? "Auto" : "Inertia", label.Text);
                Assert.Equal((uint)row, ElanRegistry.Scroll_2F_Mode);
                Assert.Equal(popup.GetRegValue((uint)row), Convert.ToUInt32(Value("TwoFinger_Scroll_ComboSelect")));
                // Row 1 writes 0 and row 2 writes 1. AutoScroll is never written, and the key was
                // wiped in the constructor.
                Assert.Equal(row - 1, Value("SC_InertialScroll_Enable"));
                Assert.Null(Value("SC_AutoScroll_Enable"));
            }
            Start();
            Assert.Equal("Inertia", ComboLabel("functionItem_Scroll_2F").Text);
        }

        [Fact]
        public void ClickInTheMainWindowOutsideThePopup_ClosesItWithNothingChanged_ClickElsewhereDoesNot()
        {
            Start();
            Label label = ComboLabel("functionItem_Scroll_2F");
            WithPopup(label, popup => ClickRow(popup, 2));
            string[] names = { "TwoFinger_Scroll_ComboSelect", "SC_AutoScroll_Enable", "SC_InertialScroll_Enable" };
            object[] before = names.Select(Value).ToArray();
            MainForm.isBlockClickOnce = false;
            bool openAfterClickOutsideMainWindow = false;
            WithPopup(label, popup =>
            {
                // A click 20 px right of the form is outside the program, so the popup is expected
                // to stay open.
                ClickAt(new Point(form.Right + 20, form.Top + 20));
                openAfterClickOutsideMainWindow = popup.Visible && !MainForm.isBlockClickOnce;
                ClickMainWindow();
            });
            Assert.True(openAfterClickOutsideMainWindow);
            // Closing the popup by clicking the main window is expected to set the flag, turn off
            // the mouse hook and save nothing.
            Assert.True(MainForm.isBlockClickOnce);
            Assert.False(MouseHook.Enabled);
            Assert.Equal("Inertia", label.Text);
            Assert.Equal(before, names.Select(Value).ToArray());
        }
    }
}
