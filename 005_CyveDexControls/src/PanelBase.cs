using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace CyveDex.Controls
{
	/// <summary>
	/// The panel a Frame shows. A panel library derives from it and builds its controls in
	/// InitializePanel. The panel passes its controls' searches for named objects on to its
	/// frame, and can write itself back as such a library.
	/// </summary>
	public class PanelBase : Panel
	{
		// The properties a control takes from its parent unless they are set on it.
		private static readonly string[] ambientProperties = { "BackColor", "ForeColor", "Font" };
		private System.ComponentModel.Container components = new System.ComponentModel.Container();
		private ObjectSearchEventHandler searchHdlr;
		private bool connected;

		public event ObjectSearchEventHandler ObjectSearch;
		public event Frame.GetAddListEventHandler GetAddList;

		public PanelBase()
		{
			// The handler exists before InitializePanel adds the controls that use it.
			searchHdlr = new ObjectSearchEventHandler(OnControlObjectSearch);
			InitializePanel();
		}

		protected virtual void InitializePanel()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				components.Dispose();
			base.Dispose(disposing);
		}

		//---------------- named objects
		protected override void OnControlAdded(ControlEventArgs e)
		{
			if (e.Control is Control)
			{
				((Control) e.Control).ObjectSearch += searchHdlr;
				// A control added, pasted or put back while the panel is connected is connected too.
				if (connected)
					((Control) e.Control).Connect();
			}
			base.OnControlAdded(e);
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			if (e.Control is Control)
				((Control) e.Control).ObjectSearch -= searchHdlr;
			base.OnControlRemoved(e);
		}

		private object OnControlObjectSearch(string objectName)
		{
			return (ObjectSearch == null) ? null : ObjectSearch(objectName);
		}

		// The first control on the panel with that name, else the component of that name.
		public object FindControl(string objectName)
		{
			foreach (System.Windows.Forms.Control ctrl in Controls)
			{
				if (ctrl.Name == objectName)
					return ctrl;
			}
			return components.Components[objectName];
		}

		// The name itself when it is free, else its stem with the first free number.
		public string GetUniqueName(string name)
		{
			if (FindControl(name) == null)
				return name;
			string stem = name.TrimEnd("0123456789".ToCharArray());
			int i = 1;
			while (FindControl(stem + i) != null)
				i++;
			return stem + i;
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component) Activator.CreateInstance(type);
			components.Add(component, GetUniqueName(type.Name + "1"));
			return component;
		}

		public void Connect()
		{
			connected = true;
			foreach (System.Windows.Forms.Control ctrl in Controls)
			{
				if (ctrl is Control)
					((Control) ctrl).Connect();
			}
		}

		public void Disconnect()
		{
			connected = false;
			foreach (System.Windows.Forms.Control ctrl in Controls)
			{
				if (ctrl is Control)
					((Control) ctrl).Disconnect();
			}
		}

		//---------------- building a panel library
		// Compiles a panel source to a library. Relative names are taken from the startup folder.
		public static bool CreateDllFromSource(string sourceFile, string dllFile, string[] references)
		{
			string folder = Application.StartupPath;
			sourceFile = Path.Combine(folder, sourceFile);
			dllFile = Path.Combine(folder, dllFile);
			if (!File.Exists(sourceFile))
				return false;

			CompilerParameters options = new CompilerParameters(new string[] { "System.dll", "System.Drawing.dll",
				"System.Windows.Forms.dll", "System.Xml.dll", Path.Combine(folder, "CyveDex.dll"),
				Path.Combine(folder, "CyveDex.Controls.dll"), Path.Combine(folder, "CyveDex.Controls.Frame.dll") });
			if (references != null)
			{
				foreach (string reference in references)
					options.ReferencedAssemblies.Add(Path.Combine(folder, reference));
			}
			string resources = Path.ChangeExtension(sourceFile, ".resources");
			if (File.Exists(resources))
				options.EmbeddedResources.Add(resources);
			// Mono answers a load with an already loaded assembly of the same name, so each build
			// gets a name of its own and is then copied to the library's name.
			options.OutputAssembly = Path.Combine(Path.GetTempPath(),
				Path.GetFileNameWithoutExtension(dllFile) + "_" + Guid.NewGuid().ToString("N") + ".dll");

			CompilerResults results = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromFile(options, sourceFile);
			if (results.Errors.HasErrors)
				return false;
			File.Copy(options.OutputAssembly, dllFile, true);
			File.Delete(options.OutputAssembly);
			return true;
		}

		// Writes the panel as it stands as the source of a panel library named after the file,
		// beside it, and compiles it to the file.
		public void Save(string fileName)
		{
			string className = Path.GetFileNameWithoutExtension(fileName);
			string resourceFile = Path.ChangeExtension(fileName, ".resources");
			File.Delete(resourceFile);

			CodeCompileUnit unit = new CodeCompileUnit();
			CodeNamespace ns = new CodeNamespace("CyveDex.Panel");
			CodeTypeDeclaration panelClass = new CodeTypeDeclaration(className);
			CodeMemberMethod method = new CodeMemberMethod();
			panelClass.BaseTypes.Add(typeof(PanelBase));
			method.Name = "InitializePanel";
			method.Attributes = MemberAttributes.Family | MemberAttributes.Override;
			unit.Namespaces.Add(ns);
			ns.Types.Add(panelClass);
			panelClass.Members.Add(method);

			int lines = 0;
			ResourceWriter writer = null;
			CodeThisReferenceExpression self = new CodeThisReferenceExpression();
			method.Statements.Insert(lines++, new CodeExpressionStatement(new CodeMethodInvokeExpression(self, "SuspendLayout")));
			SaveObject(this, self, "ctrl", method, ref lines, ref writer, resourceFile);
			method.Statements.Insert(lines++, new CodeExpressionStatement(new CodeMethodInvokeExpression(self, "ResumeLayout")));
			if (writer != null)
			{
				writer.Close();
				// The resources are embedded under the file's name, as CreateDllFromSource does.
				CodeExpression[] location = { new CodePrimitiveExpression(className),
					new CodePropertyReferenceExpression(new CodeTypeOfExpression(className), "Assembly") };
				method.Statements.Insert(0, new CodeVariableDeclarationStatement(typeof(ResourceManager), "resources",
					new CodeObjectCreateExpression(typeof(ResourceManager), location)));
			}

			string sourceFile = Path.ChangeExtension(fileName, ".cs");
			CodeGeneratorOptions options = new CodeGeneratorOptions();
			options.BracingStyle = "C";
			options.IndentString = "\t";
			using (StreamWriter source = new StreamWriter(sourceFile))
				new Microsoft.CSharp.CSharpCodeProvider().GenerateCodeFromCompileUnit(unit, source, options);

			ArrayList addList, componentAddList;
			string[] references = null;
			if (GetAddList != null)
				GetAddList(out addList, out componentAddList, out references);
			CreateDllFromSource(sourceFile, fileName, references);
		}

		// Inserts into method, from index lines on, the statements that set up ctrl, held in the
		// local varName, as it stands now.
		public void SaveObject(System.Windows.Forms.Control ctrl, string varName, CodeMemberMethod method, ref int lines,
			ref ResourceWriter writer, string resourceFile)
		{
			SaveObject(ctrl, new CodeVariableReferenceExpression(varName), varName, method, ref lines, ref writer, resourceFile);
		}

		// Writes each property the designer would write. A panel's controls are declared first and
		// added together; content properties (a frame's panel, a scale) are written in place.
		private void SaveObject(object value, CodeExpression target, string name, CodeMemberMethod method, ref int lines,
			ref ResourceWriter writer, string resourceFile)
		{
			PanelBase panel = value as PanelBase;
			if (panel != null)
			{
				CodeExpression[] children = new CodeExpression[panel.Controls.Count];
				for (int i = 0; i < children.Length; i++)
				{
					System.Windows.Forms.Control child = panel.Controls[i];
					string childName = name + "_" + i;
					method.Statements.Insert(lines++, new CodeVariableDeclarationStatement(child.GetType(), childName,
						new CodeObjectCreateExpression(child.GetType())));
					SaveObject(child, childName, method, ref lines, ref writer, resourceFile);
					children[i] = new CodeVariableReferenceExpression(childName);
				}
				method.Statements.Insert(lines++, new CodeExpressionStatement(new CodeMethodInvokeExpression(
					new CodePropertyReferenceExpression(target, "Controls"), "AddRange",
					new CodeArrayCreateExpression(typeof(System.Windows.Forms.Control), children))));
			}

			System.Windows.Forms.Control ctrl = value as System.Windows.Forms.Control;
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(value))
			{
				bool changed = property.ShouldSerializeValue(value);
				// Mono judges the ambient properties by their default, not by whether they were set:
				// one the control does not share with its parent was set on it.
				if (ctrl != null && ctrl.Parent != null && Array.IndexOf(ambientProperties, property.Name) >= 0)
					changed = !Equals(property.GetValue(value), TypeDescriptor.GetProperties(ctrl.Parent)[property.Name].GetValue(ctrl.Parent));
				if (property.SerializationVisibility == DesignerSerializationVisibility.Hidden || property.Name == "Controls" || !changed)
					continue;
				CodeExpression at = new CodePropertyReferenceExpression(target, property.Name);
				if (property.SerializationVisibility == DesignerSerializationVisibility.Content)
				{
					object content = property.GetValue(value);
					if (content != null)
						SaveObject(content, at, name + property.Name, method, ref lines, ref writer, resourceFile);
				}
				else if (!property.IsReadOnly)
				{
					CodeExpression code = ToCode(property.GetValue(value), name + property.Name, method, ref lines, ref writer, resourceFile);
					if (code != null)
						method.Statements.Insert(lines++, new CodeAssignStatement(at, code));
				}
			}
		}

		// The expression that makes value: a literal, a constructor or member that a type converter
		// names, a local built from its properties, or, failing those, a resource. Null when none fits.
		private CodeExpression ToCode(object value, string name, CodeMemberMethod method, ref int lines,
			ref ResourceWriter writer, string resourceFile)
		{
			if (value == null || value is string || value.GetType().IsPrimitive)
				return new CodePrimitiveExpression(value);
			Type type = value.GetType();
			if (type.IsEnum)
			{
				if (Enum.IsDefined(type, value))
					return new CodeFieldReferenceExpression(new CodeTypeReferenceExpression(type), value.ToString());
				return new CodeCastExpression(type, new CodePrimitiveExpression(Convert.ChangeType(value, Enum.GetUnderlyingType(type))));
			}
			if (type.IsArray)
			{
				Array array = (Array) value;
				CodeExpression[] items = new CodeExpression[array.Length];
				for (int i = 0; i < items.Length; i++)
					items[i] = ToCode(array.GetValue(i), name + "_" + i, method, ref lines, ref writer, resourceFile);
				return new CodeArrayCreateExpression(type.GetElementType(), items);
			}
			TypeConverter converter = TypeDescriptor.GetConverter(value);
			if (converter.CanConvertTo(typeof(InstanceDescriptor)))
			{
				InstanceDescriptor descriptor = converter.ConvertTo(value, typeof(InstanceDescriptor)) as InstanceDescriptor;
				if (descriptor != null && descriptor.IsComplete)
				{
					CodeExpression[] arguments = new CodeExpression[descriptor.Arguments.Count];
					int i = 0;
					foreach (object argument in descriptor.Arguments)
					{
						arguments[i] = ToCode(argument, name + "_" + i, method, ref lines, ref writer, resourceFile);
						i++;
					}
					MemberInfo member = descriptor.MemberInfo;
					CodeTypeReferenceExpression owner = new CodeTypeReferenceExpression(member.DeclaringType);
					if (member is ConstructorInfo)
						return new CodeObjectCreateExpression(member.DeclaringType, arguments);
					if (member is MethodInfo)
						return new CodeMethodInvokeExpression(owner, member.Name, arguments);
					if (member is FieldInfo)
						return new CodeFieldReferenceExpression(owner, member.Name);
					return new CodePropertyReferenceExpression(owner, member.Name);
				}
			}
			if (!(value is IComponent) && type.IsPublic && type.GetConstructor(Type.EmptyTypes) != null)
			{
				method.Statements.Insert(lines++, new CodeVariableDeclarationStatement(type, name, new CodeObjectCreateExpression(type)));
				SaveObject(value, new CodeVariableReferenceExpression(name), name, method, ref lines, ref writer, resourceFile);
				return new CodeVariableReferenceExpression(name);
			}
			if (type.IsSerializable)
			{
				if (writer == null)
					writer = new ResourceWriter(resourceFile);
				writer.AddResource(name, value);
				return new CodeCastExpression(type, new CodeMethodInvokeExpression(new CodeVariableReferenceExpression("resources"),
					"GetObject", new CodePrimitiveExpression(name)));
			}
			return null;
		}
	}
}
