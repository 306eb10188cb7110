/*
 * Checks in the background for a newer program version. Check stores the silent flag and starts an
 * asynchronous download of a version text. The completion handler parses that text, compares it
 * with the running assembly's version and, if it is newer, offers to open the download page.
 * Silent mode hides errors and the up-to-date message, but the offer still appears.
 */
using System;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace Comp
{
 static public class ClassUpdate
 {
  static private string sURLVersion;
  static private string sURLDownload;

  static private bool _SilentMode;
  static private WebClient web = new WebClient();
  
  

  static ClassUpdate()
  {
   sURLVersion = "";
   sURLDownload = "";

   web.DownloadStringCompleted += new DownloadStringCompletedEventHandler(web_DownloadStringCompleted);

   sURLVersion = "http://updates.example/data/documents/version.txt";
   sURLDownload = "http://updates.example/download";
  }

  static private void web_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
  {
   System.Version v = Assembly.GetExecutingAssembly().GetName().Version;
   System.Version nv = null;
   //Если произошла ошибка или ответ - не номер версии
   if (e.Error != null || !System.Version.TryParse(e.Result, out nv))
   {
    if (!_SilentMode)
    {
     MessageBox.Show(e.Error != null ? e.Error.Message : e.Result, ClassLoc.S(203043), MessageBoxButtons.OK);
    }
    return;
   }
   string sversion = e.Result;
   if (nv > v)
   {
    if (MessageBox.Show(ClassLoc.S(401057) + " (" + sversion + ")" + Environment.NewLine + ClassLoc.S(401058), ClassLoc.S(203043), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
    {
     return;
    }
    System.Diagnostics.Process.Start(sURLDownload);
   }
   else
   {
    // не обнаружено обновлений
    if (!_SilentMode)
    {
     MessageBox.Show(ClassLoc.S(401059), ClassLoc.S(203043), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
   }
  }
  static public void Check(bool newSilentMode)
  {
   // The flag is a shared static, so a second Check made before the first download finishes
   // changes how the first result is reported.
   _SilentMode = newSilentMode;
   try
   {
    //Проверяем обновление Асинхронно
    web.DownloadStringAsync(new Uri(sURLVersion));
   }
   catch(Exception e)
   {
    if (!_SilentMode)
    {
     MessageBox.Show(e.Message, ClassLoc.S(203043), MessageBoxButtons.OK);
    }
    return;
   }
  }
 }
}
