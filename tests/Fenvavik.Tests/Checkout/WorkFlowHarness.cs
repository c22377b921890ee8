using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using fenvavik.iDesk;

namespace Fenvavik.Tests.Checkout
{
	/// <summary>
	/// WorkFlowNew as Program.cs creates it, loaded by its own Init steps up to its views; the
	/// activation key (the licence check, which the stand-in always refuses) and the start are
	/// left out. Every message box that opens is answered with <see cref="Answer"/> and its
	/// texts are kept in <see cref="Dialogs"/>.
	/// </summary>
	public sealed class WorkFlowHarness : IDisposable
	{
		static readonly string[] InitSteps =
		{
			"LoadLanguages", "LoadCommonAppearance", "LoadMessageBoxes", "CheckFiles", "LoadUserConfig", "LoadConfigurationFile",
			"LoadWSConfigurationFile", "LoadImageProcessing", "CheckInternetConnection", "SetInitialConfiguration",
			"SetRemoteManagerConfiguration", "?LoadSoftwareSettings", "SetFinalConfiguration", "LoadMandatoryFieldsConfig",
			"LoadDatabase", "LoadInstallerConfiguration", "LoadLaboratoryData", "LoadDealerData", "LoadRetailData",
			"LoadDeliveryMethodData", "LoadPaymentMethodData", "LoadPickPointData", "LoadProductsCatalog", "SetDealerListProducts",
			"LoadMyDealer", "LoadMyRetail", "LoadMaterial", "LoadViews",
		};

		public readonly WorkFlowNew Flow = new WorkFlowNew();
		public readonly List<string> Dialogs = new List<string>();
		/// <summary>Folders the test leaves in the program's data, removed at the end.</summary>
		public readonly List<string> Leftovers = new List<string>();
		public DialogResult Answer = DialogResult.OK;
		/// <summary>Other windows answered as well (a folder dialog, the burner's).</summary>
		public Func<Form, bool> AnswerAlso = form => false;
		// a thread timer posting to the test's thread: Mono runs no forms timer inside Application.DoEvents
		readonly Control marshal = new Control();
		readonly System.Threading.Timer answerer;

		readonly HashSet<Form> answered = new HashSet<Form>();
		readonly Form[] formsBefore = Application.OpenForms.Cast<Form>().ToArray();

		/// <param name="beforeStep">what a test sets on the flow before an Init step runs (given its name)</param>
		public WorkFlowHarness(Action<WorkFlowHarness, string> beforeStep = null)
		{
			// the profile a first start leaves, as the offline load reads it
			Fenvavik.Tests.IDesk.WorkFlowNewTests.StartedProfile();
			IntPtr handle = marshal.Handle;
			MethodInvoker answer = delegate
			{
				// an answer posted before Dispose may still come in a later test: it answers nothing there
				if (marshal.IsDisposed)
					return;
				// the program's message boxes only (Mono lists a box opened inside another's events in no
				// OpenForms): its wait windows end by themselves
				foreach (Form form in MessageBoxes(Flow).Where(f => f != null && !f.IsDisposed && f.Modal)
					.Concat(Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && AnswerAlso(f))).Distinct().ToArray())
				{
					FieldInfo message = form.GetType().GetField("lblMessage");
					if (answered.Add(form))
						Dialogs.Add(form.GetType().Name + ": " + (message != null ? ((Label)message.GetValue(form)).Text : form.Text));
					form.DialogResult = Answer;
				}
			};
			answerer = new System.Threading.Timer(delegate
			{
				// a tick may still come after Dispose has disposed marshal
				try
				{
					marshal.BeginInvoke(answer);
				}
				catch (InvalidOperationException)
				{
				}
			}, null, 150, 150);
			foreach (string step in InitSteps)
			{
				if (beforeStep != null)
					beforeStep(this, step.TrimStart('?'));
				// as Init: a step marked '?' may answer false and the start goes on
				object done = Call(step.TrimStart('?'), step == "LoadLanguages" ? new object[] { "en" } : new object[0]);
				if (false.Equals(done) && step[0] != '?')
					throw new InvalidOperationException(step + " failed: " + string.Join(" | ", Dialogs));
			}
		}

		/// <summary>The flow's message boxes (its wait windows end by themselves).</summary>
		internal static IEnumerable<Form> MessageBoxes(WorkFlowNew flow)
		{
			foreach (string box in new[] { "oMessageBoxControl", "oMessageBoxProgressBar", "oMessageBoxSaveDialog", "oMessageBoxError" })
			{
				iDeskMessageBoxControllerNew controller = (iDeskMessageBoxControllerNew)Field(box).GetValue(flow);
				if (controller != null)
					foreach (string view in new[] { "view", "viewError" })
						yield return (Form)typeof(iDeskMessageBoxControllerNew).GetField(view, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(controller);
			}
		}

		public object Call(string method, params object[] args)
		{
			MethodInfo info = typeof(WorkFlowNew).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
				.First(m => m.Name == method && m.GetParameters().Length == args.Length);
			try
			{
				return info.Invoke(Flow, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		public string Literal(string key)
		{
			return Get<fenvavik.utils.MultiLanguage.DiccionarioPlus>("translator").Literal(key);
		}

		public T Get<T>(string field)
		{
			return (T)Field(field).GetValue(Flow);
		}

		public void Set(string field, object value)
		{
			Field(field).SetValue(Flow, value);
		}

		static FieldInfo Field(string name)
		{
			return typeof(WorkFlowNew).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
		}

		public void Dispose()
		{
			answerer.Dispose();
			foreach (string folder in Leftovers.Where(System.IO.Directory.Exists))
				System.IO.Directory.Delete(folder, true);
			marshal.Dispose();
			// the program's windows go with it (the orders window included)
			foreach (Form form in Application.OpenForms.Cast<Form>().Except(formsBefore).ToArray())
				form.Dispose();
			if (Get<Form>("myForm") != null)
				Get<Form>("myForm").Dispose();
			try
			{
				Call("CloseBDConnection");
			}
			catch (Exception)
			{
			}
		}
	}
}
