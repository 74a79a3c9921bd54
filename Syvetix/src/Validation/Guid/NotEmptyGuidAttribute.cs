using System;
using System.ComponentModel.DataAnnotations;

namespace Syvetix.Validation.Guid
{
	/// <summary>
	/// <para>
	/// Used to ensure a guid is not empty (ie Guid == <see cref="System.Guid.Empty"/>.
	/// If the guid to be tested is not a guid, regular validation will fail
	/// (in most cases such as parsing JSON from an AJAX call or undergoing validation in the MVC pipeline).
	/// This attribute not designed to replace the need to test if the guid is null.
	/// </para>
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class NotEmptyGuidAttribute : ValidationAttribute
	{
		/// <summary>
		/// The {0} placeholder receives the member's display name when the error message is
		/// formatted.
		/// </summary>
		private const string DefaultErrorMessage = "'{0}' must not be an empty guid.";

		public NotEmptyGuidAttribute()
			: base(DefaultErrorMessage)
		{ }

		/// <summary>
		/// The value must box a Guid or be null. A nullable Guid that holds a value unboxes the same way, so
		/// only Guid.Empty fails.
		/// </summary>
		public override Boolean IsValid(object value)
			=> value == null || (System.Guid)value != System.Guid.Empty;
	}
}
