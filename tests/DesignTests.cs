/*
 * Checks the design-time side: every LocalizedDescriptionAttribute in the control's assembly must
 * resolve to a non-empty resource text, and a button sited in design mode must report, through
 * IComponentChangeService, the name of its top-level property whose inner values change.
 * DesignerSite serves itself as the change service and records the reported member names in order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls.Buttons;
using Xunit;

namespace WebUI.Buttons.Tests
{
	public class DesignTests
	{
		[Fact]
		public void EveryLocalizedDescriptionIsAResourceText()
		{
			PropertyDescriptor horizontal = TypeDescriptor.GetProperties(typeof(ButtonAlignments))["HorizontalAll"];
			// Description goes through the attribute's override, which looks the key up in the
			// resources.
			Assert.Equal("Horizontal alignment of the text and image.", horizontal.Description);

			// Only public properties are visited, and a failure is labelled with the type and
			// property name.
			foreach (Type type in typeof(WebButtonBase).Assembly.GetTypes())
				foreach (PropertyInfo property in type.GetProperties())
					foreach (LocalizedDescriptionAttribute attribute in property.GetCustomAttributes(typeof(LocalizedDescriptionAttribute), false))
						Assert.False(string.IsNullOrEmpty(attribute.Description), type.Name + "." + property.Name);
		}

		[Fact]
		public void ASitedButtonReportsWhichPropertyChanged()
		{
			WebButtonBase button = new WebButtonBase();
			// Set before the site is attached, so this change is expected not to be recorded.
			button.Alignments.HorizontalAll = HorizontalAlign.Left;
			DesignerSite site = new DesignerSite();
			button.Site = site;

			button.Alignments.HorizontalAll = HorizontalAlign.Right;
			button.Appearance.ContentShift = ButtonContentShiftType.Up;

			// Inner changes are expected under the button's property names, Alignments and
			// Appearance, not under HorizontalAll or ContentShift.
			Assert.Equal(new string[] { "Alignments", "Appearance" }, site.Changed.ToArray(typeof(string)));
		}

		/// <summary>
		/// Stands for Visual Studio's designer: a site in design mode whose change service writes down
		/// the name of each property that changed.
		/// </summary>
		class DesignerSite : ISite, IComponentChangeService
		{
			/// <summary>
			/// Filled by OnComponentChanged in call order.
			/// </summary>
			public ArrayList Changed = new ArrayList();

			/// <summary>
			/// The button's UpdateDesigner reads only DesignMode and GetService; the other members
			/// return fixed values.
			/// </summary>
			public IComponent Component { get { return null; } }
			public IContainer Container { get { return null; } }
			public bool DesignMode { get { return true; } }
			public string Name { get { return "button"; } set {} }

			public object GetService(Type serviceType)
			{
				// Any other service request gets null.
				return serviceType == typeof(IComponentChangeService) ? this : null;
			}

			public void OnComponentChanged(object component, MemberDescriptor member, object oldValue, object newValue)
			{
				// member is the descriptor the button looked up by property name; a name the
				// button lacks would give null and throw here.
				Changed.Add(member.Name);
			}

			public void OnComponentChanging(object component, MemberDescriptor member) {}

			/// <summary>
			/// These events are never raised here, so add and remove do nothing.
			/// </summary>
			public event ComponentEventHandler ComponentAdded { add {} remove {} }
			public event ComponentEventHandler ComponentAdding { add {} remove {} }
			public event ComponentChangedEventHandler ComponentChanged { add {} remove {} }
			public event ComponentChangingEventHandler ComponentChanging { add {} remove {} }
			public event ComponentEventHandler ComponentRemoved { add {} remove {} }
			public event ComponentEventHandler ComponentRemoving { add {} remove {} }
			public event ComponentRenameEventHandler ComponentRename { add {} remove {} }
		}
	}
}
