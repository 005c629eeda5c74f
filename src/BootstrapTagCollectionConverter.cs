/*
 * Lets designers serialize a tag collection as a constructor call that takes its strings. It also
 * makes inherited token collection conversions produce tag collections whenever they need an empty
 * instance.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapTagCollectionConverter : TokenCollectionConverter {
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object destinationObj, Type destinationType) {
			if(destinationObj is BootstrapTagCollection) {
				BootstrapTagCollection tagCollection = (BootstrapTagCollection)destinationObj;
				if(destinationType == typeof(InstanceDescriptor)) {
					// Uses the string[] constructor so generated code rebuilds the collection from
					// a ToArray snapshot. Other objects or destination types go to the base
					// converter.
					ConstructorInfo constructor = typeof(BootstrapTagCollection).GetConstructor(new Type[] { typeof(string[]) });
					return new InstanceDescriptor(constructor, new object[] { tagCollection.ToArray() });
				}
			}
			return base.ConvertTo(context, culture, destinationObj, destinationType);
		}
		protected override TokenCollection CreateEmptyTokenCollection() {
			return new BootstrapTagCollection();
		}
	}
}
