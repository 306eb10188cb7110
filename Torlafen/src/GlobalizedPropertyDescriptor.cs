/*
 * Wraps an existing PropertyDescriptor so a property grid shows localized names, descriptions and
 * categories, while every value operation goes straight to the wrapped descriptor. Each of the
 * three text getters scans the wrapped attributes for a GlobalizedPropertyAttribute and builds a
 * resource key of the form ComponentTypeName_Suffix. It then looks that key up in the
 * Properties-<LANG> resource table of the component's namespace and assembly. The language is read
 * from ClassLoc.Lang on every access, so changing it alters the next lookup without rebuilding any
 * descriptors.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Resources;

namespace Torlafen
{
    public class GlobalizedPropertyDescriptor : PropertyDescriptor
    {

        /// <summary>
        /// Every value and type member below delegates to this descriptor, and the text getters
        /// read its attributes and component type.
        /// </summary>
        private PropertyDescriptor basePropertyDescriptor;
        /// <summary>
        /// These three fields hold only the text returned by the latest read of each property; each
        /// getter overwrites its field before returning it.
        /// </summary>
        string localizedName = "";
        string localizedDescription = "";
        string localizedCategory = "";

        public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor)
            : base(basePropertyDescriptor)
        {
            this.basePropertyDescriptor = basePropertyDescriptor;

        }

        public override bool CanResetValue(object component)
        {

            return basePropertyDescriptor.CanResetValue(component);


        }

        public override Type ComponentType
        {

            get { return basePropertyDescriptor.ComponentType; }


        }

        public override string DisplayName
        {

            get
            {
                string Table = "";
                string Name = "";
                string Value;

                // The type test is exact, so subclasses of GlobalizedPropertyAttribute do not
                // match; if several attributes match, the values of the last one win.
                foreach (Attribute proAttr in basePropertyDescriptor.Attributes)
                    if (proAttr.GetType().Equals(typeof(GlobalizedPropertyAttribute)))
                    {
                        Name = ((GlobalizedPropertyAttribute)proAttr).Name;
                        Table = ((GlobalizedPropertyAttribute)proAttr).Table;
                    }

                if (Table.Length == 0)
                    Table = basePropertyDescriptor.ComponentType.Namespace + "." + basePropertyDescriptor.ComponentType.Name;

                // Without a name from the attribute, the wrapped DisplayName is used; for example,
                // property Left on ClassObject yields the key "ClassObject_Left".
                if (Name.Length == 0)
                    Name = basePropertyDescriptor.DisplayName;

                Name = basePropertyDescriptor.ComponentType.Name + "_" + Name;

                // The lookup uses the table of the component's namespace in its own assembly, e.g. Lang
                // "en" gives "Torlafen.Properties-EN".
                Table = basePropertyDescriptor.ComponentType.Namespace + ".Properties-" + ClassLoc.Lang.ToUpper();
                // A new ResourceManager is built on every read; GetString uses the current UI
                // culture and returns null when the key is absent.
                Value = new System.Resources.ResourceManager(Table,
                    basePropertyDescriptor.ComponentType.Assembly).GetString(Name);

                // A missing entry falls back to the unlocalized display name, so an untranslated
                // property still shows a label.
                localizedName = Value == null ? basePropertyDescriptor.DisplayName : Value;

                return localizedName;

            }

        }

        public override string Description
        {

            get
            {
                string Table = "";
                string Description = "";
                string Value;

                foreach (Attribute proAttr in basePropertyDescriptor.Attributes)
                    if (proAttr.GetType().Equals(typeof(GlobalizedPropertyAttribute)))
                    {
                        Description = ((GlobalizedPropertyAttribute)proAttr).Description;
                        Table = ((GlobalizedPropertyAttribute)proAttr).Table;
                    }

                if (Table.Length == 0)
                    Table = basePropertyDescriptor.ComponentType.Namespace + "." + basePropertyDescriptor.ComponentType.Name;

                // The default key adds "_Des" to the wrapped DisplayName, not to Name; for
                // example, "ClassObject_Left_Des".
                if (Description.Length == 0)
                    Description = basePropertyDescriptor.DisplayName + "_Des";

                Description = basePropertyDescriptor.ComponentType.Name + "_" + Description;

                Table = basePropertyDescriptor.ComponentType.Namespace + ".Properties-" + ClassLoc.Lang.ToUpper();
                Value = new System.Resources.ResourceManager(Table,
                    basePropertyDescriptor.ComponentType.Assembly).GetString(Description);

                // Unlike DisplayName, a missing description yields an empty string instead of any
                // fallback text.
                localizedDescription = Value == null ? "" : Value;

                return localizedDescription;

            }

        }

        public override string Category
        {

            get
            {
                string Table = "";
                string Description = "";
                string Value;

                // An explicit key here comes from the attribute's Description member, which is the
                // same member the Description getter reads.
                foreach (Attribute proAttr in basePropertyDescriptor.Attributes)
                    if (proAttr.GetType().Equals(typeof(GlobalizedPropertyAttribute)))
                    {
                        Description = ((GlobalizedPropertyAttribute)proAttr).Description;
                        Table = ((GlobalizedPropertyAttribute)proAttr).Table;
                    }

                if (Table.Length == 0)
                    Table = basePropertyDescriptor.ComponentType.Namespace + "." + basePropertyDescriptor.ComponentType.Name;

                // The default key ends in "_Cat"; for example, "ClassObject_Left_Cat".
                if (Description.Length == 0)
                    Description = basePropertyDescriptor.DisplayName + "_Cat";

                Description = basePropertyDescriptor.ComponentType.Name + "_" + Description;

                Table = basePropertyDescriptor.ComponentType.Namespace + ".Properties-" + ClassLoc.Lang.ToUpper();
                Value = new System.Resources.ResourceManager(Table,
                    basePropertyDescriptor.ComponentType.Assembly).GetString(Description);

                // A missing category becomes an empty string.
                localizedCategory = Value == null ? "" : Value;

                return localizedCategory ;

            }

        }

        /// <summary>
        /// Value access, reset and serialization all pass through unchanged, so wrapping a
        /// descriptor changes only the text it displays.
        /// </summary>
        public override object GetValue(object component)
        {

            return basePropertyDescriptor.GetValue(component);

        }

        public override bool IsReadOnly
        {

            get { return basePropertyDescriptor.IsReadOnly; }

        }

        public override string Name
        {

            get { return basePropertyDescriptor.Name; }

        }

        public override Type PropertyType
        {

            get { return basePropertyDescriptor.PropertyType; }

        }

        public override void ResetValue(object component)
        {

            basePropertyDescriptor.ResetValue(component);

        }

        public override bool ShouldSerializeValue(object component)
        {

            return basePropertyDescriptor.ShouldSerializeValue(component);

        }

        public override void SetValue(object component, object value)
        {

            basePropertyDescriptor.SetValue(component, value);

        }


    }


}
