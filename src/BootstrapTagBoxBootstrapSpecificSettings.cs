/*
 * Holds tag box options that take effect only under Bootstrap rendering, here one render option
 * for tags. The value lives in the base property bag, and Assign copies it between instances after
 * the inherited state.
 */
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Web.UI;

namespace DevExpress.Web.Bootstrap {	
	public class BootstrapTagBoxBootstrapSpecificSettings: PropertiesBase {
		public BootstrapTagBoxBootstrapSpecificSettings(IPropertiesOwner owner) : base(owner) { }		
		[NotifyParentProperty(true), AutoFormatEnable, DefaultValue(BootstrapRenderOption.Default), Category("Appearance")]
		public BootstrapRenderOption TagRenderOption {
			// The second argument is the fallback returned when nothing is stored, and it matches
			// the DefaultValue attribute.
			get { return (BootstrapRenderOption)GetEnumProperty("TagRenderOption", BootstrapRenderOption.Default); }
			set {
				SetEnumProperty("TagRenderOption", BootstrapRenderOption.Default, value);
				Changed();
			}
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			// A source of another PropertiesBase type copies only the base state and leaves
			// TagRenderOption unchanged.
			var bootstrapTagBoxBootstrapSpecificSettings = source as BootstrapTagBoxBootstrapSpecificSettings;
			if(bootstrapTagBoxBootstrapSpecificSettings != null) {
				this.TagRenderOption = bootstrapTagBoxBootstrapSpecificSettings.TagRenderOption;
			}
		}
	}
}
