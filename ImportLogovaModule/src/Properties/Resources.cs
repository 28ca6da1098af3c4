namespace ImportLogovaModule.Properties
{
	/// <summary>
	/// Resources of the module; ImportView names the namespace and uses none of them.
	/// </summary>
	internal class Resources
	{
	}
}
