/*
 * Stores meshes under both a name and an integer index, using two tables: name to index and index
 * to mesh. Indices come from a counter that only grows.
 */
using System.Collections;

namespace ZALNETOR.Chart 
{
	public class MeshCollection : IEnumerable
	{
		public int Count {
			get {
				// The count comes from the name table, so it counts meshes added by name or by the
				// auto-naming overload.
				return this.Name2Index.Count;
			}
		}
		
		private Hashtable Name2Index = new Hashtable ();
		private Hashtable Index2Mesh = new Hashtable ();
		private int NextIndex = 0;
		
		public MeshCollection()
		{
		}

		public void AddMesh (string name, Mesh mesh)
		{
			// Hashtable.Add throws on a duplicate name, and the counter is not advanced in that
			// case.
			this.Name2Index.Add (name, NextIndex);
			this.Index2Mesh.Add (NextIndex++, mesh);
		}
		
		public void AddMesh (Mesh mesh)
		{
			this.AddMesh ("Mesh" + NextIndex.ToString(), mesh);
		}
		
		public Mesh GetMesh (string name)
		{
			return (Mesh) this.Index2Mesh[this.Name2Index[name]];
		}
		
		public Mesh GetMesh (int index)
		{
			return (Mesh) this.Index2Mesh[index];
		}
		
		/// <summary>
		/// NextIndex is not reset, so meshes added after clearing keep numbering from the old
		/// count.
		/// </summary>
		public void Clear()
		{
			this.Index2Mesh.Clear();
			this.Name2Index.Clear();
		}
		
		public void RemoveMesh (string name)
		{
			this.Index2Mesh.Remove (this.Name2Index[name]);
			this.Name2Index.Remove (name);
		}
		
		public void RemoveMesh (int index)
		{
			this.Index2Mesh.Remove (index);
			
			foreach (string key in this.Name2Index.Keys) 
			{
				if ((int) this.Name2Index[key] == index) {
					this.Name2Index.Remove (key);
					// Stopping right after the removal keeps the loop from continuing over a Keys
					// collection that has just been changed.
					break;
				}
			}
		}
		
		public IEnumerator GetEnumerator ()
		{
			return new MeshEnumerator (this);
		}
	}
}
