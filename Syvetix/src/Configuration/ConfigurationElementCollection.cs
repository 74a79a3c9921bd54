/*
 * Typed wrapper over the System.Configuration element collection for elements of a single type.
 * Each element's key comes from a delegate given at construction, which the base class reaches
 * through GetElementKey when adding or removing. CreateNewElement lets the configuration system
 * build elements while it reads a section. Enumeration casts each stored element back to
 * TConfigElement.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace Syvetix.Configuration
{
    public class ConfigurationElementCollection<TConfigElement> : ConfigurationElementCollection, IEnumerable<TConfigElement>
        where TConfigElement : ConfigurationElement, new()
    {
        #region Fields (1) 

        /// <summary>
        /// Required, because GetElementKey invokes it without a null check; the constructor rejects
        /// null.
        /// </summary>
        private readonly Func<TConfigElement, object> _getElementKey;

        #endregion Fields 

        #region Constructors (1) 

        public ConfigurationElementCollection(Func<TConfigElement, object> getElementKey)
        {
            if (getElementKey == null)
            {
                throw new ArgumentNullException("getElementKey");
            }

            _getElementKey = getElementKey;
        }

        #endregion Constructors 

        #region Properties (1) 

        public TConfigElement this[int index]
        {
            get
            {
                return (TConfigElement)BaseGet(index);
            }
            set
            {
                // An existing element at the index is removed first, so the new element takes its
                // slot.
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }

                BaseAdd(index, value);
            }
        }

        #endregion Properties 

        #region Methods (7) 

        // Public Methods (5) 

        public void Add(TConfigElement element)
        {
            BaseAdd(element);
        }

        public void Clear()
        {
            BaseClear();
        }

        /// <summary>
        /// Declared with new to hide the base non-generic enumerator, so foreach over this type
        /// yields TConfigElement directly.
        /// </summary>
        public new IEnumerator<TConfigElement> GetEnumerator()
        {
            var enumerator = base.GetEnumerator();
            while (enumerator.MoveNext())
            {
                yield return (TConfigElement)enumerator.Current;
            }
        }

        public void Remove(string name)
        {
            // The name is passed as a key, so an element is removed only when the key delegate
            // returns an equal value for it.
            BaseRemove(name);
        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        // Protected Methods (2) 

        protected override ConfigurationElement CreateNewElement()
        {
            return new TConfigElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return _getElementKey((TConfigElement)element);
        }

        #endregion Methods 
    }


}
