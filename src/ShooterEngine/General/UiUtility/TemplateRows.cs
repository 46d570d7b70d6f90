using System.Collections.Generic;
using UnityEngine;

namespace ShooterEngine.General.UiUtility
{
    /// <summary>The rows of a list view: the scene's template part is the first row, and each further row is a copy of it beside it.</summary>
    public class TemplateRows<T> where T : Component
    {
        private readonly List<T> _rows;

        public TemplateRows(T template)
        {
            _rows = new List<T> { template };
        }

        public T this[int index] => _rows[index];

        /// <summary>Shows the first count rows, copying the template for any that are missing, and hides the rest.</summary>
        public void SetCount(int count)
        {
            while (_rows.Count < count)
                _rows.Add(Object.Instantiate(_rows[0], _rows[0].transform.parent));

            for (var i = 0; i < _rows.Count; i++)
                _rows[i].gameObject.SetActive(i < count);
        }
    }
}
