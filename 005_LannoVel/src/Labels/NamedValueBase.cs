/*
 * Holds a read-only name and a settable value as text, both starting empty; subclasses set the
 * name through the protected field.
 */
namespace Labels
{
	internal abstract class NamedValueBase
	{
		protected string nameText;

		protected string valueText;

		public string Name
		{
			get
			{
				return this.nameText;
			}
		}

		public string Value
		{
			get
			{
				return this.valueText;
			}
			set
			{
				this.valueText = value;
			}
		}

		protected NamedValueBase()
		{
			this.nameText = "";
			this.valueText = "";
		}
	}
}
