namespace SyneRex.UI
{
    /// <summary>
    /// One entry of a pick list bound by the name Dept (frmTrainingMaterial's departments).
    /// </summary>
    public class deptChoice<T>
    {
        public deptChoice(T dept)
        {
            Dept = dept;
        }

        public T Dept { get; set; }

        // Shown as its department while the list has no DisplayMember yet.
        public override string ToString()
        {
            return System.Convert.ToString(Dept);
        }
    }
}
