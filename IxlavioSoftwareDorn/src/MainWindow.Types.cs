/*
 * Helper types for the main window: constant indices into MainWindow.SpList, a row of the result
 * list, a disposable that shows the wait cursor while a using block runs, a page opener that can
 * first probe a URL, and two small windows. Each window builds its text block in its constructor
 * and sizes itself to that text.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Ixlavio.Software.Dorn
{
    /// <summary>
    /// SpList-Indizes der Texte hinter dem letzten nummerierten Eintrag der .slang-Datei
    /// </summary>
    public static class EnumStringList
    {
        /// <summary>
        /// Index into MainWindow.SpList; info1 reads its title and hint text through these, so
        /// SpList must already hold entries this far when an info1 is constructed.
        /// </summary>
        public const int TipTitle = 581;
        public const int DorReleaseBscFuge = 582;
        public const int DorFBCorrectionFactorTooltip = 583;
    }

    /// <summary>
    /// Zeile der Ergebnisliste (ResultLView)
    /// </summary>
    public class Results
    {
        public string Dorn { get; set; }
        public string Gew { get; set; }
        public int NumberDowel { get; set; }
        public int Rang { get; set; }
    }

    /// <summary>
    /// Wartecursor für die Dauer eines using-Blocks
    /// </summary>
    public class CursorWait : IDisposable
    {
        /// <summary>
        /// Disposing sets the override to null rather than to any earlier value, so it also ends a
        /// wait cursor set by an enclosing block.
        /// </summary>
        public CursorWait() { Mouse.OverrideCursor = Cursors.Wait; }
        public void Dispose() { Mouse.OverrideCursor = null; }
    }

    /// <summary>
    /// Meldungsseite (Changelog, Neuigkeiten) im Browser
    /// </summary>
    public class Form_UpdateInfo
    {
        private readonly string _url;
        public Form_UpdateInfo(string url) { _url = url; }

        public static bool UrlExists(string url)
        {
            try
            {
                // Only a HEAD request is sent, synchronously; a non-success status and any
                // exception, such as a malformed URL or no network, both give false.
                using (var client = new HttpClient())
                    return client.Send(new HttpRequestMessage(HttpMethod.Head, url)).IsSuccessStatusCode;
            }
            catch (Exception) { return false; }
        }

        public void Show()
        {
            // UseShellExecute hands the URL to the shell, which opens it with the default browser
            // instead of treating it as a program path.
            Process.Start(new ProcessStartInfo(_url) { UseShellExecute = true });
        }
    }

    /// <summary>
    /// Software-Info
    /// </summary>
    public class info : Window
    {
        public info()
        {
            Title = "Info";
            SizeToContent = SizeToContent.WidthAndHeight;
            Content = new TextBlock { Margin = new Thickness(20), Text = System.Windows.Forms.Application.ProductName + " " + System.Windows.Forms.Application.ProductVersion };
        }
    }

    /// <summary>
    /// Hinweis zur Fuge (butFuge)
    /// </summary>
    public class info1 : Window
    {
        public info1()
        {
            Title = MainWindow.SpList[EnumStringList.TipTitle];
            SizeToContent = SizeToContent.WidthAndHeight;
            // MaxWidth with wrapping bounds the text, so SizeToContent grows the window in height
            // rather than in width for a long hint.
            Content = new TextBlock { Margin = new Thickness(20), MaxWidth = 500, TextWrapping = TextWrapping.Wrap, Text = MainWindow.SpList[EnumStringList.DorReleaseBscFuge] };
        }
    }
}
