/*
 * Pairs a display name with a type looked up from its type name, and supplies a property editor
 * that picks DLL file names through a file dialog. The dialog opens in the edited Frame's
 * SystemDirectory when there is one, otherwise in the application startup folder. A file chosen
 * directly in that folder comes back as a bare file name.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.IO;

namespace CyveDex.Controls
   {
   #region Addable
   public class Addable
      {
      private string name;
      private string typename;
      private Type type;
      public Addable(string Name, string Typename)
         {
         this.name = Name;
         this.typename = Typename;
         // If the name cannot be resolved, Type stays null rather than throwing.
         this.type = Type.GetType(typename);
         }
      public string Name
         {
         get { return this.name; }
         }
      public string Typename
         {
         get { return this.typename; }
         }
      public Type Type
         {
         get { return this.type; }
         }
      }
   #endregion

   #region DllNameEditor
   public class DllNameEditor : System.Windows.Forms.Design.FileNameEditor
      {
      private string initialDir = Application.StartupPath;
      private OpenFileDialog dialog;

      public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
         {
         // The Frame's directory replaces initialDir and stays for later edits with this editor.
         if (context != null && context.Instance is Frame)
            {
            this.initialDir = ((Frame)context.Instance).SystemDirectory;
            }
         // The base class makes its dialog once, so a later edit points it at the directory again.
         if (this.dialog != null)
            {
            this.dialog.InitialDirectory = this.initialDir;
            }
         object result = base.EditValue(context, provider, value);
         if (result == null)
            {
            return result;
            }
         string s = result.ToString();
         // This is an exact string match: with initialDir C:\App, picking C:\App\x.dll returns
         // x.dll, while a file in any other folder keeps its full path.
         if(Path.GetDirectoryName(s) == initialDir)
            {
            result = Path.GetFileName(s);
            }
         return result;
         }
      protected override void InitializeDialog(OpenFileDialog openFileDialog)
         {
         base.InitializeDialog(openFileDialog);
         // Allows typing the name of a file that does not exist yet.
         openFileDialog.CheckFileExists = false;
         openFileDialog.Filter = "Dll files (*.dll)|*.dll|All files (*.*)|*.*";
         openFileDialog.InitialDirectory = this.initialDir;
         // Kept so EditValue can re-point the dialog on later edits.
         this.dialog = openFileDialog;
         }
      }
   #endregion

   }
