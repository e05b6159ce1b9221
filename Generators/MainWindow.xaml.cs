/*
 * Hosts the generator panels. On load it lists each detector type from CommonConstants and adds
 * one panel per type, and the add button appends another panel of the selected type. Panels are
 * numbered per type, and closing the window deletes the .dat files in RootDir.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using DPackLib;

namespace Generators
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            this.InitializeComponent();
        }

        private void MainWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Each type goes both into the selection list and onto the stack as its first panel.
            foreach (string det in CommonConstants.DetectorsTypes)
            {
                this.GeneratorsList.Items.Add(det);
                this.AddGenerator(det);
            }
            if (this.GeneratorsList.Items.Count > 0)
            {
                // Selecting the first entry gives the add button a type without user input.
                this.GeneratorsList.SelectedIndex = 0;
            }
         }

        private void AddGenerator_OnClick(object sender, RoutedEventArgs e)
        {
            string generatorType = this.GeneratorsList.SelectedItem?.ToString();
            if (String.IsNullOrEmpty(generatorType))
            {
                // Used only when nothing is selected in the list.
                generatorType = "Speed";
            }
            this.AddGenerator(generatorType);
        }

        private void AddGenerator(string genType)
        {
            var panelNumber = 1;
            // Counts existing panels whose name contains the type as a substring, so with 1-Speed
            // and 2-Speed present the new panel becomes 3-Speed.
            foreach (var child in this.GeneratorStack.Children)
            {
                var gen = (GeneratorPanel) child;
                if (gen!=null && gen.PanelName.Contains(genType))
                {
                    panelNumber++;
                }
            }
            GeneratorPanel newPanel = new GeneratorPanel
            {
                PanelName = panelNumber + "-" + genType,
                Margin = new Thickness(0, 5, 0, 5)
            };
            this.GeneratorStack.Children.Add(newPanel);
        }

        private void CleanData()
        {
            // Removes every .dat file in RootDir on exit, not only the ones these panels wrote.
            // With no RootDir there is nothing to remove.
            if (!Directory.Exists(CommonConstants.RootDir))
            {
                return;
            }
            // GetFiles without a pattern returns only files directly in RootDir, not those in
            // subfolders.
            IEnumerable<String> dataFiles = Directory.GetFiles(CommonConstants.RootDir).Where(x=>x.EndsWith(".dat"));
            foreach (string dataFile in dataFiles)
            {
                File.Delete(dataFile);
            }
        }

        private void MainWindow_OnClosing(object sender, CancelEventArgs e)
        {
            // Runs as the window closes, so files written by the panels during the session are
            // removed.
            this.CleanData();
        }
    }
}
