/*
 * Tests the activation dialog. Each test opens the form, sets the text of controls found by name
 * and clicks Activate. It then checks the status label, the message box text, the licence file and
 * the stored product key. Message boxes are modal, so a timer reads and closes them while the
 * click is still blocked.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GFXMark;
using GFXMark.Properties;
using Xunit;

public class ActivateFormTests : IDisposable
{
    const string Key35 = "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY-Z1234";
    /// <summary>
    /// A new random folder for each test, because xUnit builds a fresh instance of the class per
    /// test. Tests therefore share no licence file.
    /// </summary>
    readonly string _appData = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly string _licensePath;
    ActivateForm _form;

    public ActivateFormTests()
    {
        // Mono's ApplicationData folder; the user's own is never touched.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _appData);
        Directory.CreateDirectory(_appData);
        // Resolved only after the variable is set, so the path falls inside the temporary folder.
        _licensePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GFXMark.lic");
    }

    public void Dispose()
    {
        if (_form != null)
            _form.Dispose();
        // The recursive delete also removes any licence file written under the folder.
        Directory.Delete(_appData, true);
    }

    Control Find(string name)
    {
        // Searches nested controls too, so txtKey is found inside its group box. A name with no
        // match throws IndexOutOfRangeException.
        return _form.Controls.Find(name, true)[0];
    }

    void Open()
    {
        _form = new ActivateForm();
        // Uses Show, not ShowDialog, so the call returns and the test can drive the controls.
        _form.Show();
    }

    void Fill(string first, string last, string email)
    {
        Find("txtKey").Text = Key35;
        Find("txtFirstName").Text = first;
        Find("txtLastName").Text = last;
        Find("txtEmailAddress").Text = email;
    }

    // Clicks Activate and returns the text of the message box it shows (closed from a timer), or null.
    string ClickActivate()
    {
        string shown = null;
        // This is a Windows Forms timer, so it ticks through the message loop. The modal message
        // box runs that loop while PerformClick waits.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            foreach (Form open in Application.OpenForms)
            {
                // Skips the dialog, so the first other open form is taken as the message box.
                if (open is ActivateForm)
                    continue;
                // Reads the box's text by reflection from its private field msgbox_text.
                shown = (string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open);
                timer.Stop();
                open.Close();
                return;
            }
        };
        timer.Start();
        ((Button)Find("btnActivate")).PerformClick();
        // If no box appeared, shown stays null and the timer is still running. Disposing it stops
        // the timer.
        timer.Dispose();
        return shown;
    }

    [Fact]
    public void OpeningWithoutSignedLicenseShowsNotActivated()
    {
        Open();
        Assert.Equal("GFXMark Pro is not Activated.", Find("lblMessage").Text);
        _form.Dispose();

        // Claims to be valid for this machine, but the signature is not made with the product's key.
        File.WriteAllText(_licensePath, "Valid\n" + Environment.MachineName + "\n\n" + Convert.ToBase64String(new byte[256]));
        Open();
        Assert.Equal("GFXMark Pro is not Activated.", Find("lblMessage").Text);
    }

    [Fact]
    public void KeyIsTrimmedAndActivateNeedsExactly35Characters()
    {
        Open();
        Control txtKey = Find("txtKey");
        Control btnActivate = Find("btnActivate");

        // Two leading spaces and one trailing space are trimmed away, leaving 35 characters, which
        // enables Activate.
        txtKey.Text = "  " + Key35 + " ";
        Assert.Equal(Key35, txtKey.Text);
        Assert.True(btnActivate.Enabled);

        // 34 characters here and 36 below both leave Activate disabled.
        txtKey.Text = Key35.Substring(1);
        Assert.False(btnActivate.Enabled);
        txtKey.Text = Key35 + "5";
        Assert.False(btnActivate.Enabled);
    }

    /// <summary>
    /// Each row fails at a later field: first name, then last name, then email, then "jo@example",
    /// which has no dot after the @. Only the first failure is reported.
    /// </summary>
    [Theory]
    [InlineData("", "", "", "FirstNameRequired")]
    [InlineData("Jo", "", "jo@example", "LastNameRequired")]
    [InlineData("Jo", "Smith", "", "EmailAddressRequired")]
    [InlineData("Jo", "Smith", "jo@example", "InvalidEmailAddress")]
    public void ActivateStopsAtFirstFailingField(string first, string last, string email, string message)
    {
        Open();
        Fill(first, last, email);

        // Compares against the resource string itself. Internal static properties are found only
        // with NonPublic.
        Assert.Equal(typeof(Messages).GetProperty(message, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null), ClickActivate());
        Assert.Equal("GFXMark Pro is not Activated.", Find("lblMessage").Text);
    }

    [Fact]
    public void RefusedKeyIsReportedAndNothingIsStored()
    {
        // Seeded so the test can show that a refused key does not overwrite it.
        GFXSettings.Default.ProductKey = "before";
        Open();
        Fill("Jo", "Smith", "jo.smith@example.com");

        // Null means no message box appeared; the refusal shows only in the status label.
        Assert.Null(ClickActivate());
        Assert.Equal("The Product Key is Not Valid!", Find("lblMessage").Text);
        Assert.False(File.Exists(_licensePath));
        Assert.Equal("before", GFXSettings.Default.ProductKey);
    }

    [Fact]
    public void IsEmailRule()
    {
        // Dots and underscores before the @ pass, as do several dotted parts after it. A missing
        // @, a missing dot after the @, or a space fails.
        Assert.True(ActivateForm.IsEmail("jo.smith@example.com"));
        Assert.True(ActivateForm.IsEmail("jo_smith@mail.example.co.uk"));
        Assert.False(ActivateForm.IsEmail("jo.smith.example.com"));
        Assert.False(ActivateForm.IsEmail("jo@example"));
        Assert.False(ActivateForm.IsEmail("jo smith@example.com"));
    }
}
