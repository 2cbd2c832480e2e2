/*
 * Holds one visual state of a button: a content shift kept in a private state bag, plus a style,
 * an inner border and an image that are created on first read and follow the appearance's
 * view-state tracking. The ContentShift setter and the ResetImage, ResetStyle and ResetInnerBorder
 * helpers report changes to the owning button's designer under the property name passed in.
 * SaveViewState packs the four parts into an array in a fixed order that LoadViewState reads back,
 * after trimming trailing nulls. FillCustomRules pulls values for named entries out of the style's
 * custom rules, and GetCustomRule then looks them up by index.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Drawing;
using System.Drawing.Design;
using Infragistics.WebUI.Shared;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.WebControls.Buttons
{
	public class ButtonAppearance : IStateManager
	{
		internal int extraPadding = -1;

		const string
			ShiftOfContentID = "B";

		WebButtonBase owner;
		string propName;
		Shared.Style style;
		Shared.BorderDetails innerBorder;
		Image image;
		string[] customRules;

		bool isTrackingViewState;
		StateBag viewState;

		internal ButtonAppearance(
			WebButtonBase owner,
			string propName,
			bool trackViewState)
		{
			this.owner = owner;
			this.propName = propName;

			if (trackViewState)
				((IStateManager)this).TrackViewState();
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		WebButtonBase Owner
		{
			get { return owner; }
		}

		[Shared.LocalizedDescription("LD_ButtonAppearance_ContentShift")]
		[DefaultValue(ButtonContentShiftType.NotSet)]
		public ButtonContentShiftType ContentShift
		{
			get
			{
				object o = ViewState[ShiftOfContentID];
				return o is ButtonContentShiftType ? (ButtonContentShiftType)o : ButtonContentShiftType.NotSet;
			}
			set
			{
				ViewState[ShiftOfContentID] = value;
				Refresh();
			}
		}

		[Shared.LocalizedDescription("LD_ButtonAppearance_Image")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Image Image
		{
			get
			{
				if (image == null)
					image = new Image(null, isTrackingViewState);

				return image;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeImage()
		{
			// An image counts as set only when its Url is non-empty; a width, height or alternate
			// text alone is not serialized.
			return image != null && image.Url.Length > 0;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetImage()
		{
			if (image != null)
			{
				image.Reset();
				Refresh();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Url
		{
			get { return image != null ? image.Url : string.Empty; }
			set { this.Image.Url = value; }
		}

		[Shared.LocalizedDescription("LD_ButtonAppearance_Style")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Editor(AssemblyRef.ButtonStyleEditor, typeof(UITypeEditor))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Shared.Style Style
		{
			get
			{
				if (style == null)
					style = new Shared.Style(isTrackingViewState);
				return style;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStyle()
		{
			return Shared.Style.HasData(style);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStyle()
		{
			if (style != null)
			{
				style.Reset();
				Refresh();
			}
		}


        [Shared.LocalizedDescription("LD_ButtonAppearance_InnerBorder")]
        [NotifyParentProperty(true)]
        public Shared.BorderDetails InnerBorder
		{
			get
			{
				if (innerBorder == null)
				{
					innerBorder = new Shared.BorderDetails();
					if (isTrackingViewState)
						((IStateManager)innerBorder).TrackViewState();
				}
				return innerBorder;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeInnerBorder()
		{
			return innerBorder != null && !innerBorder.IsEmpty();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetInnerBorder()
		{
			if (Shared.BorderDetails.IsDataPossible(innerBorder))
			{
				innerBorder.Reset();
				Refresh();
			}
		}

		public override string ToString()
		{
			string retString = string.Empty;

			if (HasData())
			{
				try
				{
					retString = Shared.SR.GetString("Button_ToString_HasData");
				}	catch(System.Resources.MissingManifestResourceException){}
			}

			return retString;
		}

		internal bool HasData()
		{
			return
				ShouldSerializeImage() ||
				Shared.Style.HasData(style, true) ||
				ShouldSerializeInnerBorder() ||
				ContentShift != ButtonContentShiftType.NotSet;
		}

		public void Reset() { Reset(true); }

		/// <summary>
		/// The flag decides only whether the image is cleared; the state bag, style and inner
		/// border are reset either way, and no designer notification is sent.
		/// </summary>
		public void Reset(bool image)
		{
			if (viewState != null)
				viewState.Clear();

			if (style != null)
				style.Reset(true);

			if (this.image != null)
			{
				if (image)
					this.image.Reset();
			}

            if (Shared.BorderDetails.IsDataPossible(innerBorder))
                innerBorder.Reset();
		}


		public void CopyFrom(ButtonAppearance appearance)
		{
			// Starts from a full reset, so parts absent from the source end up cleared instead of
			// keeping their old values; appearance must not be null.
			Reset(true);
			if (appearance.style != null)
				Style.CopyFrom(appearance.style);
			if (appearance.innerBorder != null)
				InnerBorder.CopyFrom(appearance.innerBorder);
			if (appearance.image != null)
			{
				// Each copy goes through the Image getter, so this image is created on demand;
				// only these four image properties are copied.
				Image.Url = appearance.image.Url;
				Image.Width = appearance.image.Width;
				Image.Height = appearance.image.Height;
				Image.AlternateText = appearance.image.AlternateText;
			}
		}

		void Refresh()
		{
			if (owner != null)
			{
				owner.UpdateDesigner(propName);
			}
		}

		internal void FillCustomRules(string[] names)
		{
			// Cleared first so results from an earlier call do not remain; it stays null when no
			// name is found.
			customRules = null;

			// Rules are lowercased with the invariant culture, so names must be given in lower
			// case, and a space before a colon is removed so a name such as "border:" also matches
			// "border :".
			string rules = style == null 
				? string.Empty 
				: style.CustomRules.ToLower(CultureInfo.InvariantCulture);

			rules = rules.Replace(" :", ":");


			for (int i=0; i<names.Length; i++)
			{
				int
					startPos,
					endPos;
				startPos = rules.IndexOf(names[i]);
				if (startPos >= 0)
				{
					if (customRules == null)
						customRules = new string[names.Length];

					startPos+=names[i].Length;
					// The value runs from just after the name to the next semicolon or the end.
					// For "background-color: red; border:1px" and the name "border:", it is "1px";
					// for "background-color:" it is " red", with the leading space kept.
					endPos = rules.IndexOf(';', startPos);
					if (endPos < 0)
						endPos = rules.Length;

					customRules[i] = rules.Substring(startPos, endPos - startPos);
				}
			}
		}

		internal string GetCustomRule(int i)
		{
			// Returns null both when no name matched and when the name at i did not; once any name
			// has matched, i must be a valid index into the names array given to FillCustomRules.
			return customRules == null ? null : customRules[i];
		}

		internal StateBag ViewState
		{
			get
			{
				if (viewState == null)
				{
					// Created on demand; if tracking has already begun, the new bag starts
					// tracking too, so later changes are saved.
					viewState = new StateBag(false);
					if (isTrackingViewState)
						((IStateManager)viewState).TrackViewState();
				}
				return viewState;
			}
		}

	
		bool IStateManager.IsTrackingViewState
		{
			get { return isTrackingViewState; }
		}

		void IStateManager.LoadViewState(object savedState)
		{
			if (savedState != null)
			{
				// A value that is not an array comes from SaveViewState when only the state bag
				// held data, and it is loaded straight into the bag.
				if (!(savedState is object[]))
					((IStateManager)ViewState).LoadViewState(savedState);
				else
				{
					object[] ar = (object[])savedState;
					object o;
					int num = 0;
					// Slots are read in the order they are saved (state bag, style, inner border,
					// image); a shorter array leaves the later parts untouched, and reading a
					// filled slot creates its part through the getter.
					if (ar.Length > num && (o = ar[num]) != null)
						((IStateManager)ViewState).LoadViewState(o);
					num++;
					if (ar.Length > num && (o = ar[num]) != null)
						((IStateManager)Style).LoadViewState(o);
					num++;
					if (ar.Length > num && (o = ar[num]) != null)
						((IStateManager)InnerBorder).LoadViewState(o);
					num++;
					if (ar.Length > num && (o = ar[num]) != null)
						((IStateManager)Image).LoadViewState(o);
				}
			}
		}

		object IStateManager.SaveViewState()
		{
			object[] ar = new object[4];
			int num = 0;
			// Slot order must match LoadViewState.
			ar[num++] = viewState == null ? null : ((IStateManager)viewState).SaveViewState();
			ar[num++] = style == null ? null : ((IStateManager)style).SaveViewState();
            ar[num++] = Shared.BorderDetails.IsDataPossible(innerBorder) ? ((IStateManager)innerBorder).SaveViewState() : null;
			ar[num++] = image == null ? null : ((IStateManager)image).SaveViewState();

			while (num-->0 && ar[num] == null) ;

			// When only slot 0 has data, its value is returned without an array, which is the case
			// LoadViewState handles first; when no slot has data, the result is null.
			if (num <= 0)
				return ar[0];
			
			object[] ar2 = new object[++num];
			while (num-- > 0)
				ar2[num] = ar[num];
			return ar2;
		}

		void IStateManager.TrackViewState()
		{
			// Parts that already exist start tracking now; parts created later read the flag in
			// their getters.
			isTrackingViewState = true;
			if (viewState != null) ((IStateManager)viewState).TrackViewState();
			if (style != null) ((IStateManager)style).TrackViewState();
			if (innerBorder != null) ((IStateManager)innerBorder).TrackViewState();
			if (image != null) ((IStateManager)image).TrackViewState();
		}
	}
}
