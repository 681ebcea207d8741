/*
 * Wraps one settable string, josnData, in a public class with an empty constructor.
 */
namespace SLC1_N
{
    public class SubmitTestItem
    {
        public string josnData { get; set; }

        public SubmitTestItem()
        {

        }
    }

}
