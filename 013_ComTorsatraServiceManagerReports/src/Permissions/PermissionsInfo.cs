/*
 * Holds the permission names that guard a report; the single-name constructor wraps its argument
 * in a one-element array.
 */
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.ReportsBase.Permissions
{
	public class PermissionsInfo
	{
		public PermissionsInfo(string permission)
			: this(new string[] { permission })
		{ }

		/// <summary>
		/// A null array throws ArgumentNullException, while calling with no arguments gives an
		/// empty array, which PermissionsUtils.Check treats as no restriction.
		/// </summary>
		public PermissionsInfo(params string[] permissions)
		{
			Permissions = permissions ?? throw new ArgumentNullException(nameof(permissions));
		}

		public ICollection<string> Permissions { get; }
	}
}
