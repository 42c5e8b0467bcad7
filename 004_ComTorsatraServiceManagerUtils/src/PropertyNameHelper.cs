/*
 * Returns the member name from a lambda whose body is a member access, so x => x.Name gives "Name"
 * and x => x.A.B gives "B"; any other body throws ArgumentException.
 */
using System;
using System.Linq.Expressions;

// ReSharper disable once CheckNamespace
namespace Com.Torsatra.ServiceManager.Utils
{
	//http://stackoverflow.com/questions/563229/c-how-to-get-the-name-of-a-property-as-a-string-that-survives-refactoring
	
	public static class PropertyNameHelper
   {
		public static string GetPropertyName<T, V>(Expression<Func<T, V>> expression)
		{
		  var body = expression.Body as MemberExpression;
		  if (body != null) 
		  {
		     return body.Member.Name;
		  }

		  throw new ArgumentException("You must pass a expression of the form: '() => Class.Property' or '() => object.Property'");
	   }
   }
}
