/*
 * Shows a fixed-size tool window that reports the running assembly's version and renders release
 * notes in an embedded browser control. The constructor builds the controls and then fills them
 * right away. The label gets the version text, and the browser's DocumentText gets one HTML
 * string: the style block from GetStyle followed by hard-coded notes, newest release first. Image
 * tags in that HTML point at files in the application's startup folder, so those pictures appear
 * only when the files sit next to the executable. The Close button only closes the form, and
 * nothing reloads the content after construction.
 */
using System;
using System.Windows.Forms;
using LANVATIA;

namespace LANVATIA.General
{
    public partial class frmChangeLog : Form
    {
        /// <summary>
        /// Builds the window and fills it with content in a single pass, so the notes and version
        /// are ready before the form is first shown.
        /// </summary>
        public frmChangeLog()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because LoadCurrentVersion writes to
            // lblCurrentVersion and wbChangelog, which stay null until InitializeComponent creates
            // them. Swapping the two calls would throw a NullReferenceException.
            LoadCurrentVersion();
        }

        /// <summary>
        /// Wired to btnClose.Click in InitializeComponent. This is the form's only explicit way out
        /// besides the title bar's close box, since the form has no minimize or maximize boxes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // A form opened with Show is disposed by Close. A form opened with ShowDialog is only
            // hidden, and the caller still has to dispose it.
            this.Close();
        }

        /// <summary>
        /// Read-only and computed on every access. Nothing is cached, so the reflection call runs
        /// each time the property is read.
        /// </summary>
        public string AssemblyVersion
        {
            get
            {
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Fills both content controls in one pass: first the version label, then the browser page.
        /// The method takes no input and keeps no state of its own.
        /// </summary>
        private void LoadCurrentVersion()
        {
            lblCurrentVersion.Text = "Current Version: " + AssemblyVersion;


            // Assigning DocumentText makes the WebBrowser parse and render the string as a full
            // page, and it replaces anything shown before. The page is built by concatenation:
            // GetStyle's style block first, so its rules apply to everything after it, then the
            // notes. Application.StartupPath is inserted into the two img src attributes. It has
            // no trailing separator, which is why the literal continues with "/majorupdates.jpg"
            // and "/minorupdates.jpg". The string is verbatim, so HTML attributes inside it use
            // single quotes, and any double quote added here would have to be written twice.
            wbChangelog.DocumentText = @"
" + GetStyle + @"

<h3>LANVATIA 1.2.3.9- What's New?</h3>

<h6>Improvements:</h6>
<ul>
    <li>You can now customize the fields displayed on employee report. Click on the 'Customize Report Fields' button.</li>
    <li>A huge improvement has been made to the way time entries are modified. Clearer distinction has been made between working with an employee or time entries.</li>
    <li>Time entries management page now displays total hours per paired entry.</li>
    <li>The page now highlights both entries that are paired together when selecting an entry.</li>
    <li>Basic reports now include a total column and report totals.</li>
    <li>A new rule has been added to the department rules page called 'No Overtime'.</li>
</ul>

<h6>Bugs Fixed:</h6>
<ul>
    <li>A bug where logo's were behind data on the export print-out is now fixed.</li>
    <li>Export and Print Reports now remember the same selection settings.</li>
    <li>Various other minor bugs and improvements have been made.</li>
</ul>

<h3>LANVATIA 1.2.3.5- What's New?</h3>

<h6>Bugs Fixed:</h6>
<ul>
    <li>Export now uses the same dates as the reports.</li>
    <li>Fixed a bug that occurred with older versions of the LANVATIA database.</li>
    <li>Fixed a small bug that occurred when selecting a single department on the attendance register.</li>
</ul>

<h6>Minor Improvements:</h6>
<ul>
    <li>Added a shift rule to specify to which shift to move paid public holiday hours to.</li>
    <li>Only working days will now display on the employee report. If it is not a working it is skipped.</li>
</ul>

<h3>LANVATIA 1.2.3.1- What's New?</h3>

<h4>Message from LANVATIA</h4>
<p>
Thank you for your patience in waiting for the latest release. We are sure you will enjoy the changes that have been included.
</p>
<h4>Message from the Developer</h4>
<p>
You should experience a reasonable speed improvement together with this release. The first synchronization with BioStar might take a few minutes but after that everything should
run a bit smoother. More than 1000 lines of code have been removed after taking over Employees, Departments and LogEntries from BioStar.
</p>

<table>
<tr>
<td>
<img src='" + Application.StartupPath + @"/majorupdates.jpg' />
</td>
<td>
<h4>MAJOR UPDATES:</h4>
</td>
</tr>
</table>

    <div style='padding-left: 5px;'>

        <h5>A. BioStar Sync</h5>
        <div style='padding-left: 5px;'>
            <p>One of the most important updates. LANVATIA now extracts all Employee, Department and clocking log entries from BioStar and saves it in the LANVATIA database. </p>

            <h6>The BioStar Sync will:</h6>
            <ul>
                <li>automatically import the newest/latest data from BioStar when LANVATIA opens and thereafter every 10 minutes.</li>
                <li>update any employee data given that the data has not been changed from within LANVATIA</li>
                <li>look for new departments added via BioStar. It <b>will not</b> update the names of departments already imported.</li>
                <li>import all log entries not currently imported into the LANVATIA database. If time entries have been modified in BioStar, only the correct (latest ones) will be imported.</li>
            </ul>
        </div>

        <h5>B. LANVATIA License Server Update</h5>
        <div style='padding-left: 5px;'>
            <p>Functionality has been added to import a 'LANVATIA license/key file'. This allows you to activate programs not currently connected to the internet. Please contact LANVATIA if you require an offline license key file.</p>
        </div>

        <h5>C. LANVATIA Auto Updater</h5>
        <div style='padding-left: 5px;'>
            <p>The LANVATIA auto-updater has been update to perform a little bit more efficiently.</p>
            <h6>Updates include:</h6>
            <ul>
                <li>A selection between HTTP and FTP updating. In some situation HTTP updating gave problems, if this is the case you can switch to FTP which is usually a bit faster.</li>
                <li>Two-way updating. LANVATIA itself will look for available updates of the auto updater and in return the Auto Updater for updates of LANVATIA. This allows us to remotely make updates on the Auto-Updater and make it available through the internet.</li>
                <li>Various additional functionality such has stopping the update, retrying, exiting the program and returning to LANVATIA.</li>
                <li>Proxy settings have been added for computers behind a proxy.</li>
            </ul>
        </div>

        <h5>D. Clocking Log Entry Management</h5>
        <div style='padding-left: 5px;'>
            <p>Clocking entries can now be edited directly from LANVATIA from the 'Time Entries' screen.</p>
            <h6>Functionality includes:</h6>
            <ul>
                <li>Merge multiple clock entries into one.</li>
                <li>Change the type of a specific clocking entry.</li>
                <li>Delete a clocking entry.</li>
                <li>Edit the date and time of a clocking entry.</li>
                <li>Add a new time entry.</li>
                <li>Complete edit tracking history is kept by LANVATIA.</li>
            </ul>
        </div>

        <h5>E. Department Management</h5>
        <div style='padding-left: 5px;'>
            <p>A department section has been added to make it easier to place employees and manage your departments.</p>
            <h6>Functionality includes:</h6>
            <ul>
                <li>Adding or editing departments</li>
                <li>Specify the dates an employee worked within a specific department</li>
                <li>Link multiple employees to a department while specifying the date from and to.</li>
            </ul>
        </div>

        <h5>F. Employee Management</h5>
        <div style='padding-left: 5px;'>
            <p>An employee management section has been added to make it easier to manage and place employees.</p>
            <h6>Functionality includes:</h6>
            <ul>
                <li>Adding or editing employees</li>
                <li>Specify the dates an employee worked within a specific department</li>
                <li>Specify the employement history dates from when and to the employee worked at your company.</li>
            </ul>
        </div>

        <h5>G. Company Details</h5>
        <div style='padding-left: 5px;'>
            <p>You can update your company details and logo under LANVATIA -> Company Details. The logo and details will be used on reports where department logo's are not available.</p>
        </div>

        <h5>H. Department Logo's and Additional Information</h5>
        <div style='padding-left: 5px;'>
            <p>You can now upload a log for each department to be displayed on reports specific to that department.</p>
        </div>

        <h5>I. LANVATIA Custom Fields</h5>
        <div style='padding-left: 5px;'>
            <p>You can now setup unlimited custom fields to be used within LANVATIA. These fields can be synchronized to BioStar and VIP Payroll via the synchronization setup screens.</p>

        </div>

        <h5>J. BioStar Sync Setup Screen</h5>
        <div style='padding-left: 5px;'>
            <p>You can use this screen to specify where the data from the BioStar employees must go into the LANVATIA database.</p>
        </div>
    </div>

<table>
<tr>
<td>
<img src='" + Application.StartupPath + @"/minorupdates.jpg' />
</td>
<td>
<h4>MINOR UPDATES:</h4>
</td>
</tr>
</table>

    <div style='padding-left: 5px;'>
        <h5>A. Pastel dates provision</h5>
        <p>
            If your company use Pastel Accounting software, the different date format is now supported by LANVATIA.
        </p>

        <h5>B. Department Rules</h5>
        <div style='padding-left: 5px;'>
            <p>Various updates have been made to rules applied to departments.</p>
            <h6>Updates include:</h6>
            <ul>
                <li>You can now activate an option to move extra <u>Normal Time to Overtime</u> (normal time that is more than the required hours).</li>
                <li>New department rule added: 'Multiply overtime by multiplier before subtracting'. This will result in the overtime being multiplied by 1.5 before moving it to normal time and then dividing it by 1.5 again.</li>
            </ul>
        </div>

        <h5>C. Lunch Rules</h5>
        <div style='padding-left: 5px;'>
            <p>New rules have been added to the shift lunch rules option.</p>
            <h6>Updates include:</h6>
            <ul>
                <li>There can be specified how lunch times must be split relevant to the splits of clocking time (from normal to saturday, holiday etc.).</li>
                <li>Option 1: Do not split lunch times</li>
                <li>Option 2: Split in relation to the distribution of the clocking times to both days.</li>
                <li>Option 3: Specify a split percentage e.g. 40/60.</li>
            </ul>
        </div>

        <h5>D. Other Minor Updates</h5>
        <div style='padding-left: 5px;'>
            <h6>Updates include:</h6>
            <ul>
                <li>A 'Remember to update your export batches!' message after saving a shfit.</li>
                <li>The Change Log screen has been added.</li>
                <li>Previewing an export will also display the employee's firstname and lastname.</li>
            </ul>
        </div>

        <h5>E. Change Password</h5>
        <div style='padding-left: 5px;'>
            <h6>LANVATIA users can now change their password directly from the LANVATIA menu.</h6>
        </div>

        <h5>F. Group Rules</h5>
        <div style='padding-left: 5px;'>
            <h6>New features include:</h6>
            <ul>
                <li>An option has been added 'Only include days as working days if the total time worked is more than X hours'.</li>
            </ul>
        </div>

        <h5>G. Change Password</h5>
        <div style='padding-left: 5px;'>
            <h6>LANVATIA users can now change their password directly from the LANVATIA menu.</h6>
        </div>
    </div>
";

        }

        /// <summary>
        /// Supplies the CSS block that LoadCurrentVersion puts at the start of the change-log page.
        /// It is public and returns the same text on every read.
        /// </summary>
        public string GetStyle
        {
            // Builds nothing dynamically; the whole style sheet is one literal, so restyling the
            // page means editing this string.
            get
            {
                // Inside this verbatim string each doubled quote becomes one quote character, so
                // the output tag reads type="text/css". The body rule sets Verdana at 11px as the
                // base for all the notes. The h3, h4 and h5 rules shape the release headings and
                // section titles that the HTML in LoadCurrentVersion uses.
                return @"
<STYLE type=""text/css"">

h3 
{
    border-width: 1; 
    border: solid; 
    text-align: center
font-size: 12px;
padding: 2px;
}

h4
{
font-size: 12px;
font-weight: bold;
padding-bottom: 2px;
margin-bottom: 5px;
}
h5
{
margin-bottom: 5px;
}

body
{
font-family: Verdana;
font-size: 11px;
}

</STYLE>

";
            }
        }
    }
}
