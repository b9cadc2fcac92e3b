/*
 * Shows and extends a list of data folders kept in application settings: the constructor fills a
 * label from the stored list, and the browse handler appends a chosen folder, saves the settings
 * and refreshes that label.
 */
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BriviLio.customcontrols
{
  /// <summary>
  /// Interaction logic for ucSettings.xaml
  /// </summary>
  public partial class ucSettings : UserControl
  {
    public ucSettings()
    {
      InitializeComponent();
      loadDataPath();
    }

    private void loadDataPath()
    {
      lblDataPath.Content = string.Empty;
      List<string> allDataPath = Properties.Settings.Default.DataPath;
      if (allDataPath != null)
      {
        foreach (var item in allDataPath)
        {
          // Appends each stored path plus a newline, so the label lists one folder per line.
          lblDataPath.Content = lblDataPath.Content?.ToString() + item + "\n";
        }
      }

    }

    private void btnBrowse_Click(object sender, RoutedEventArgs e)
    {
      System.Windows.Forms.FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog();
      folderDialog.ShowNewFolderButton = true;
      folderDialog.ShowDialog();
      // If no folder is chosen, the path stays empty and nothing is stored.
      if (folderDialog.SelectedPath != string.Empty)
      {
        txtDataPath.Text = folderDialog.SelectedPath;
        List<string> lstDataPath = Properties.Settings.Default.DataPath;
        if (lstDataPath == null)
        {
          lstDataPath = new List<string>();
        }
        lstDataPath.Add(folderDialog.SelectedPath);
        Properties.Settings.Default.fPath = folderDialog.SelectedPath;
        // Assigning back is needed when the setting was null, so the new list gets stored.
        Properties.Settings.Default.DataPath = lstDataPath;
        Properties.Settings.Default.Save();

        loadDataPath();
      }
    }
  }

}
