using System;
using System.Collections;
using System.Reflection;

namespace BelveTro.Common
{
	public class Reflections
	{
		/// <summary>
		/// Instance fields of the object, public or not and declared in any base class, whose
		/// type is the given type or derives from it.
		/// </summary>
		public static FieldInfo[] GetFieldsByType(object obj, Type t)
		{
			ArrayList fields = new ArrayList();
			for (Type type = obj.GetType(); type != null; type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (t.IsAssignableFrom(field.FieldType))
						fields.Add(field);
			return (FieldInfo[])fields.ToArray(typeof(FieldInfo));
		}
	}
}
