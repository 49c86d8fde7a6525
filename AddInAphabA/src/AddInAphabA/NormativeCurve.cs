/*
 * Holds one norm-table row: its percentile in Id and its subscale values in Points, as filled by
 * GetNormativeCurve.
 */
namespace AddInAphabA
{
	public class NormativeCurve
	{
		double id = 0;
		double [] m_normativeArray = new double[4];

		public NormativeCurve()
		{
		}

		public double[] Points
		{
			get
			{
				return m_normativeArray;
			}
			set
			{
				m_normativeArray = value;
			}
		}
	
		public double Id
		{
			get
			{
				return id;
			}
			set 
			{
				id = value;
			}
		}

	}
}
