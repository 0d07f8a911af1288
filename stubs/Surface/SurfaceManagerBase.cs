// Stand-in for the maker's framework: bririlin.unity.surface.SurfaceManagerBase, base of the game's surface manager.
namespace bririlin.unity.surface
{
	/// <summary>サーフェス管理の基底</summary>
	public class SurfaceManagerBase
	{
		/// <summary>画面の向きを確かめる（force なら必ず組み直す）</summary>
		public virtual void CheckScreenRotation(bool force)
		{
		}
	}
}
