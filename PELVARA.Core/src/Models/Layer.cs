using System;
using PELVARA.Core.Models.Enums;

namespace PELVARA.Core.Models
{
    /// <summary>
    ///     Physical layer of a pad stack
    /// </summary>
    public class Layer : IEquatable<Layer>
    {
        /// <summary>
        ///     Layer name
        /// </summary>
        private readonly string m_Name;

        /// <summary>
        ///     Type of layer
        /// </summary>
        private readonly LayerType m_LayerType;

        /// <summary>
        ///     New layer instance
        /// </summary>
        /// <param name="name"></param>
        public Layer(string name)
        {
            // The name is fixed at construction and the type is derived from it once, so both stay
            // consistent.
            m_Name = name;
            m_LayerType = LayerType.FromString(name);
            LayerTypeString = "";
            BoardLayerTypeString = "";
            // -1 for order and number means unset; the second constructor sets only LayerNum.
            LayerOrder = -1;
            LayerNum = -1;
        }

        /// <summary>
        ///     New layer instance
        /// </summary>
        /// <param name="name"></param>
        /// <param name="zIndex"></param>
        public Layer(string name, int zIndex) : this(name)
        {
            LayerNum = zIndex;
        }

        /// <summary>
        ///     Name of the layer
        /// </summary>
        public string Name => m_Name;

        /// <summary>
        ///     Type of layer
        /// </summary>
        public LayerType Type => m_LayerType;

        /// <summary>
        ///     Layer type string
        /// </summary>
        public string LayerTypeString { get; set; }

        /// <summary>
        ///     BoardLayerTypeString
        /// </summary>
        public string BoardLayerTypeString { get; set; }

        /// <summary>
        ///     LayerNum/Z-value
        /// </summary>
        public int LayerNum { get; set; }

        /// <summary>
        ///     Order of layer in stack
        /// </summary>
        public int LayerOrder { get; set; }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Hashes with the same case-insensitive comparer as Equals, so layers differing only
            // in case hash alike and work as dictionary keys.
            return StringComparer.CurrentCultureIgnoreCase.GetHashCode(m_Name);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Only the name takes part in equality; LayerNum, LayerOrder and the type strings are
            // ignored.
            return obj is Layer && Equals((Layer)obj);
        }

        public bool Equals(Layer other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // A culture-dependent comparison, so equality of names can change with the current
            // culture.
            return string.Equals(m_Name, other.m_Name, StringComparison.CurrentCultureIgnoreCase);
        }

        public static bool operator ==(Layer a, Layer b)
        {
            // Goes to object.Equals, which handles nulls: two null layers are equal and null never
            // equals a layer.
            return Equals(a, b);
        }

        public static bool operator !=(Layer a, Layer b)
        {
            return !Equals(a, b);
        }
    }
}
