/// <summary>
/// Declares no fields or methods, so an instance holds no state.
/// </summary>
public class AssetBundleData
{
}
