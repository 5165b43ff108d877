// Stand-in for the DirectX.Capture DirectShow wrapper (part of the project's stubs/).
// Instead of enumerating real video hardware it reports a single camera named "Stand-in Camera".
namespace DirectX.Capture
{
    public class Filter
    {
        internal Filter(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class FilterCollection
    {
        private readonly Filter[] filters = { new Filter("Stand-in Camera") };

        internal FilterCollection()
        {
        }

        public int Count
        {
            get { return filters.Length; }
        }

        public Filter this[int index]
        {
            get { return filters[index]; }
        }
    }

    public class Filters
    {
        public FilterCollection VideoInputDevices { get; } = new FilterCollection();
    }

    public class Capture
    {
        public Filter VideoDevice
        {
            get { return new Filters().VideoInputDevices[0]; }
        }
    }
}
