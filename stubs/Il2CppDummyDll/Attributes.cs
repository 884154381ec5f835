// Stand-in for Il2CppDummyDll: the attributes that an Il2Cpp dump leaves on its types and members.
// They carry the dump's strings and do nothing.
using System;

namespace Il2CppDummyDll
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class TokenAttribute : Attribute
	{
		public string Token;
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class AddressAttribute : Attribute
	{
		public string RVA;
		public string Offset;
		public string VA;
		public string Slot;
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class FieldOffsetAttribute : Attribute
	{
		public string Offset;
	}
}
