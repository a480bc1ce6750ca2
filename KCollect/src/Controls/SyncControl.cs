/*
 * Screen that runs data synchronization as import, export or both, and reports its progress.
 * InitControl picks the direction and form style from the menu context and clears the progress bar
 * and log box. ButtonPressed then drives the work: Next calls syncDocuments, and Action1 offers to
 * delete codebooks or application data. syncDocuments chooses a file-based or online
 * ISynchronization from the app settings and subscribes processing_ProgressChanged, which appends
 * messages to the text box and moves the bar. The Direction property is the state shared between
 * InitControl, the sync and the delete prompt.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;

using KCollect.Database;
using KCollect.Files;

using JalmeTro.MobileLibrary.Configuration;
using JalmeTro.MobileLibrary.FileProcessing;
using JalmeTro.MobileForms.Interfaces;
using JalmeTro.MobileForms.Managers;
using JalmeTro.MobileLibrary.Localization;
using JalmeTro.MobileLibrary;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Factories;
using JalmeTro.MobileForms.Controls;
using KCollect.WCFSynchronization;
using log4net;

namespace KCollect.Controls
{
  public partial class SyncControl: UserControl, INavigationForm, ILocalizable, IScanControl, IFormStyleControl
  {
    private static ILog logger = Logging.GetLogger(typeof(SyncControl));
    /// <summary>
    /// Key under which Register adds this type to the control factory, and the value PageName
    /// returns.
    /// </summary>
    private static string pageName = "syncControl";

    public SyncControl()
    {
      InitializeComponent();
      
      try
      {
        // The constructor starts with DeleteStyle; if the style file fails to load, the error is
        // only logged and ControlStyle stays unset until InitControl assigns it.
        ControlStyle = XmlLoader.LoadConfiguration<FormStyles>("FormStyles").GetFormStyleByName("DeleteStyle");
      }
      catch (Exception ex)
      {
        logger.Fatal("Nepodařilo se načíst template", ex);
      }
    }

    public static bool Register()
    {
      return ControlFactory.Register(pageName, typeof(SyncControl));
    }



    #region INavigationForm Members

    public string PageCaption
    {
      get { return Localization.Text("Synchronizace"); }
    }

    public string PageName
    {
      get { return pageName; }
    }

    public bool InitControl(JalmeTro.MobileForms.Common.Context context)
    {
      // A MenuContext chooses by its Parameter: Import and Export use DeleteStyle, and
      // InitialImport imports with SimpleStyle. Any other parameter keeps the previous Direction
      // and ControlStyle, while any non-menu context selects Both.
      if (context is MenuContext)
      {
        if (((MenuContext)context).Parameter == "Import")
        {
          Direction = SynchronizationDirection.Import;
          ControlStyle = XmlLoader.LoadConfiguration<FormStyles>("FormStyles").GetFormStyleByName("DeleteStyle");
        }
        else if (((MenuContext)context).Parameter == "Export")
        {
          Direction = SynchronizationDirection.Export;
          ControlStyle = XmlLoader.LoadConfiguration<FormStyles>("FormStyles").GetFormStyleByName("DeleteStyle");
        }
        else if (((MenuContext)context).Parameter == "InitialImport")
        {
          Direction = SynchronizationDirection.Import;
          ControlStyle = XmlLoader.LoadConfiguration<FormStyles>("FormStyles").GetFormStyleByName("SimpleStyle");
        }
      }
      else
      {
        Direction = SynchronizationDirection.Both;
        ControlStyle = XmlLoader.LoadConfiguration<FormStyles>("FormStyles").GetFormStyleByName("DeleteStyle");
      }

      // Every call resets the bar and the log box, so a reopened screen starts empty.
      progressBar.Value = 0;
      statusTextBox.Text = String.Empty;

      return true;
    }

    public void ClearControl()
    {

    }

    public void ButtonPressed(ControlButton button)
    {
      switch (button)
      {
        case ControlButton.Back:
          NavigationManager.PopControl();
          break;
        case ControlButton.Action1:
          // ShowList returns the chosen index or null; index 2, the cancel entry, matches no case
          // below and so does nothing, the same as null.
          int? result = MessageBoxWrapper.ShowList("Smazání dat", "Smazání dat", new string[] { "Smazání číselníků", "Smazání dat aplikace", "Zrušit" });
          if (result == null)
            break;

          switch (result)
          {
            case 0:
              DeleteCodebook();
              break;
            case 1:
              DeleteData();              
              break;
          }
          break;
        case ControlButton.Next:
          // The delete prompt appears only after a successful sync whose direction includes
          // Export; a failed sync skips it.
          if (syncDocuments())
          {
            if ((this.Direction & SynchronizationDirection.Export) == SynchronizationDirection.Export)
            {
              if (MessageBoxWrapper.ShowYesCancel("Smazat data?", true, new string[] { "Ano", "Ne" }))
              {
                DeleteData();                
              }
            }
          }
          break;
      }
    }

    #region ILocalizable Members

    public void SetLabels()
    {

    }

    #endregion

    #endregion

    #region IScanControl Members

    public ScanStatus ScanEvent(BarcodeScannerEventArgs data)
    {
      return ScanStatus.enabled;
    }

    /// <summary>
    /// Udalost pro odchyceni scanStatus udalosti do navigation managera
    /// </summary>
    public event ScanStatusHandler ScanStatusEvent;

    public ScanStatus InitStatus
    {
      get { return ScanStatus.enabled; }
    }

    #endregion

    #region private methods

    /// <summary>
    /// Returns false as soon as import or export throws. The exception is only logged, no sync time
    /// is written, and if import fails, export is never started.
    /// </summary>
    private bool syncDocuments()
    {
      statusTextBox.Text = String.Empty;
      Stopwatch swSync = new Stopwatch();
      swSync.Start();

      ISynchronization processing;
      
      // A missing, empty or false IsSyncOnline setting selects file exchange through the IEFile
      // path; only a true value uses the online service at URL.
      if (String.IsNullOrEmpty(Configuration.AppSettings["IsSyncOnline"]) || !Configuration.AppSettingsBool("IsSyncOnline"))
      {
        FileProcessingManager dataManager = new FileProcessingManager();
        processing = new FileProcessing(Configuration.GetAbsolutePathFromRelative(Configuration.AppSettings["IEFile"]), dataManager, dataManager);
      }
      else
      {
        processing = new OnlineSynchronization(Configuration.AppSettings["URL"]);
      }              

      // The handler is attached before either phase starts, so progress from both phases reaches
      // the screen.
      processing.ProgressChanged += new StatusReportEventHandler(processing_ProgressChanged);

      // With both flags set, import runs first and export runs only after import succeeds.
      if ((this.Direction & SynchronizationDirection.Import) == SynchronizationDirection.Import)
      {
        try
        {
          processing.StartImport();
        }
        catch (Exception ex)
        {
          logger.Error(ex);
          return false;
        }
      }

      if ((this.Direction & SynchronizationDirection.Export) == SynchronizationDirection.Export)
      {
        try
        {
          processing.StartExport();
        }
        catch (Exception ex)
        {
          logger.Error(ex);
          return false;
        }
      }

      swSync.Stop();
      statusTextBox.Text += String.Format("Sync time:{0}\r\n", swSync.Elapsed);

      // Moving the caret to the end and scrolling keeps the latest lines, including the sync time,
      // in view.
      statusTextBox.Select(statusTextBox.TextLength, 0);
      statusTextBox.ScrollToCaret();
      return true;
    }

    private void processing_ProgressChanged(object sender, ReportEventArgs args)
    {
      // An empty message only moves the bar; a non-empty one is appended followed by a dashed
      // separator line.
      if (!String.IsNullOrEmpty(args.Message))
      {
        statusTextBox.Text += args.Message + "\r\n";
        statusTextBox.Text += "----------\r\n";
      }
      // The cast to int drops any fractional part, so 42.7 shows as 42.
      progressBar.Value = (int)args.Progress;
    }

    private void DeleteCodebook()
    {
      int nRes = 0;
                 
      // The adapter's connection string is replaced from configuration before DeleteAll, and its
      // return value is shown as the number of deleted entries.
      using (Database.KCollectDataSetTableAdapters.CodeBooksTableAdapter cbAdapter = new Database.KCollectDataSetTableAdapters.CodeBooksTableAdapter())
      {
        cbAdapter.Connection.ConnectionString = Configuration.GetConnectionString();
        nRes = cbAdapter.DeleteAll();
      }
      
      // Assignment replaces the whole log, unlike DeleteData, which appends to it.
      statusTextBox.Text = String.Format("Číselníky byly smazány. Celkem {0} položek.", nRes);
    }

    private void DeleteData()
    {
      int nResHeaders = 0; int nResItems = 0;

      // Items are deleted before headers, and both counts are appended, so when this runs after an
      // export the sync log stays above them.
      using (Database.KCollectDataSetTableAdapters.ItemsTableAdapter itAdapter = new Database.KCollectDataSetTableAdapters.ItemsTableAdapter())
      {
        itAdapter.Connection.ConnectionString = Configuration.GetConnectionString();
        nResItems = itAdapter.DeleteAll();
      }

      using (Database.KCollectDataSetTableAdapters.HeadersTableAdapter hedAdapter = new Database.KCollectDataSetTableAdapters.HeadersTableAdapter())
      {
        hedAdapter.Connection.ConnectionString = Configuration.GetConnectionString();
        nResHeaders = hedAdapter.DeleteAll();
      }

      statusTextBox.Text += String.Format("Data byla smazána. Celkem {0} hlaviček a {1} položek.", nResHeaders, nResItems);
    }

    #endregion

    /// <summary>
    /// Flags value set only by InitControl; syncDocuments and the Next handler test single flags
    /// with a bitwise AND.
    /// </summary>
    private SynchronizationDirection Direction
    {
      get;
      set;
    }

    #region IFormStyleControl members

    /// <summary>
    /// Aktualni styl formu. Zpristupnuje se pro aplikaci.
    /// </summary>
    public FormStyle ControlStyle
    {
      get;
      private set;
    }

    #endregion
  }
}
