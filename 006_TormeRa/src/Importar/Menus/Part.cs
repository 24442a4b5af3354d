/*
 * Builds a tree of named parts in which the constructor adds each new part to its parent's child
 * list. Setting ParentPart afterwards changes only this part's own reference and does not touch
 * any ChildParts list.
 */
using System.Collections;
using System.Collections.Generic;

namespace TormeRa.Importar.Menus
{
	public class Part
	{
		#region [Private variables]

		private Part  _parentPart    = null;
		private string _name         = null;
		private ArrayList _childParts  = new ArrayList();

		#endregion //[Private variables]
		#region [ constructor ]

		public Part(Part parent, string name)
		{
			_parentPart   = parent;
			_name          = name;

			if(_parentPart != null)
			{
      
				// Children are appended in construction order, so a part built with a parent
				// appears in that parent's list right away.
				parent._childParts.Add(this);
			}  
		}

		#endregion//[ constructor ]      
		#region [Properties]
		public Part ParentPart
		{
			get
			{
				return _parentPart;
			}
			set
			{
				_parentPart =value;
			}
		}
		public IList ChildParts
		{

			get
			{
				// This returns the live list rather than a copy, so an Add through this IList
				// changes the tree directly.
				return _childParts;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}
		#endregion//[Properties]
	}
}
