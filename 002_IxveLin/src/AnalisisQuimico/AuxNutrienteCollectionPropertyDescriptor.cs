/*
 * Exposes one entry of an AuxNutrienteCollection as a property, so the collection's GetProperties
 * can list each nutrient as its own row labelled by its Nombre. The descriptor keeps the
 * collection and an index rather than the item, so every getter re-reads whatever item sits at
 * that index when it is called.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace IxveLin.AnalisisQuimico
{
    public class AuxNutrienteCollectionPropertyDescriptor: PropertyDescriptor
    {
        private AuxNutrienteCollection _collection = null;
        private int _index = -1;

        /// <summary>
        /// Both the base name and Name are '#' plus the index, e.g. index 2 gives '#2'; since
        /// GetProperties numbers entries 0 to Count-1, names stay distinct within one collection.
        /// </summary>
        public AuxNutrienteCollectionPropertyDescriptor(AuxNutrienteCollection coll, int idx) :
              base("#" + idx.ToString(), null)
        {
            _collection = coll;
            _index = idx;
        }

        public override AttributeCollection Attributes
        {
            get
            {
                return new AttributeCollection(null);
            }
        }

        public override bool CanResetValue(object component)
        {
            return true;
        }

        public override Type ComponentType
        {
            get
            {
                return _collection.GetType();
            }
        }

        public override string DisplayName
        {
            get
            {
                AuxNutriente Dept = _collection[_index];
                return Dept.Nombre;
            }
        }

        /// <summary>
        /// Joins name and value with a comma, e.g. Nombre 'Proteína' and Valor '12' give
        /// 'Proteína,12'.
        /// </summary>
        public override string Description
        {
            get
            {
                AuxNutriente Dept = _collection[_index];
                StringBuilder sb = new StringBuilder();
                sb.Append(Dept.Nombre);
                sb.Append(",");
                sb.Append(Dept.Valor);

                return sb.ToString();
            }
        }

        /// <summary>
        /// The component argument is ignored; the value returned is the AuxNutriente item itself,
        /// not its Valor string.
        /// </summary>
        public override object GetValue(object component)
        {           
            return _collection[_index];
        }

        public override bool IsReadOnly
        {
            get { 
                return false; 
            }
        }

        public override string Name
        {
            get { return "#" + _index.ToString();}
        }

        public override Type PropertyType
        {
            get { return _collection[_index].GetType(); }
        }

        public override void ResetValue(object component)
        {
            return ;
        }

        public override bool ShouldSerializeValue(object component)
        {
            return true;
        }

        public override void SetValue(object component, object value)
        {
            
        }
    }
}
