using System;

namespace GalviNix.Project
{
    public class TagsDatabaseSerializerWrapper
    {
        [Serializable]
        public class TagData
        {
        }

        [Serializable]
        public class ClassData
        {
        }
    }
}
