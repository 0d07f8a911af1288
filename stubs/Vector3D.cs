// Stand-in for the maker's framework: a 3D vector (bririlin.unity.m3d4.util3d.Vector3D).
namespace bririlin.unity.m3d4.util3d
{
	public class Vector3D
	{
		public int x;
		public int y;
		public int z;

		public void Set(int x, int y, int z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
}
