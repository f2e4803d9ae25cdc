/*
 * Solves linear programs with a two-phase revised simplex, and integer programs by Gomory cuts or
 * by branch and bound built on it. Constraint rows live sparsely in A, each with a sign and a
 * right-hand side; prepare adds slack and artificial columns and builds M, the dense basis inverse
 * with prices, which simplex then pivots. EvaluateSimplex runs phase one and then phase two.
 * Gomory continues from that final basis with cut rows and a dual simplex on a sparse tableau,
 * while branch and bound appends bound rows to A and re-solves each branch after uporzadkuj strips
 * what the last solve added. With Save on, each step's [objective, x0, x1, ...] vector is
 * collected and written to XML; the thread functions wrap each solver, keep its result or error
 * message and raise AlgorithmFinished.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;

namespace LinearProgramming
{
	public class LinearProgramming
	{
		/// <summary>
		/// Dense revised-simplex table built by prepare. Row 0 holds the prices in columns 0..dim1,
		/// the objective value at dim1 + 1 and the entering column's reduced cost at dim1 + 2. Row
		/// i + 1 holds row i of the basis inverse, the value of basic[i] at dim1 + 1 and the
		/// entering column's transformed entry at dim1 + 2.
		/// </summary>
		private List<double[]> M;
		/// <summary>
		/// One sparse row per constraint, keyed by column. Columns 0..dim2 are the problem's
		/// variables, followed by ilK slack columns and then tempB artificial columns, all added by
		/// prepare. Zero coefficients are absent.
		/// </summary>
		private List<Dictionary<int, double>> A; 
		private double[] copyC;
		/// <summary>
		/// The column that is basic in each row, or -1 until prepare assigns one; Gomory appends
		/// one entry per cut row.
		/// </summary>
		private List<int> basic;
		/// <summary>
		/// Columns outside the basis, which are the candidates simplex prices; an artificial column
		/// is dropped from it when it leaves the basis or when phase two starts.
		/// </summary>
		private List<int> nonBasic;
		/// <summary>
		/// Per row, 1 adds a slack with coefficient +1 (a ≤ row), -1 adds one with coefficient -1
		/// (a ≥ row), and 0 adds none (an equality).
		/// </summary>
		private List<sbyte> signs;
		private List<double> b;
		private List<double> alfa;
		/// <summary>
		/// Costs keyed by column, with zero costs absent: 1 for each artificial during phase one,
		/// then the problem's nonzero costs from copyC in phase two.
		/// </summary>
		private Dictionary<int, double> c;
		private int dim1, dim2;
		/// <summary>
		/// ilK counts the slack columns and tempB the artificial columns from the last prepare, so
		/// dim2 + ilK and dim2 + ilK + tempB end each column range.
		/// </summary>
		private int ilK,tempB;
		/// <summary>
		/// Direction of the objective as simplex reads it: 1 maximises, -1 minimises.
		/// </summary>
		private sbyte sign;
		private bool save;
		/// <summary>
		/// Snapshots collected while save is on; each is [objective, x0, ..., x_dim2].
		/// </summary>
		private List<double[]> rozwiazania = new List<double[]>();
		private ArrayList data;
		/// <summary>
		/// Bounds the passes of each simplex run; passes 0 through nIter run, so there are at most
		/// nIter + 1 pivots.
		/// </summary>
		private int nIter = 10000;
		private object Sol = null;
		private int id = -2;
		private string errorMessage = "";
		#region Properties
		public object Solution
		{
			get { return Sol; }
			set { Sol = value; }
		}
		public string ErrorMessage
		{
			get { return errorMessage; }
			set { errorMessage = value; }
		}
		/// <summary>
		/// Returns null, not an empty list, when nothing was collected.
		/// </summary>
		public List<double[]> Solutions
		{
			get 
			{
				if (rozwiazania.Count > 0) return rozwiazania;
				else return null;
			}
		}

		public int ID
		{
			get { return id; }
			set { id = value; }
		}

		public event EventHandler AlgorithmFinished;

		/// <summary>
		/// Values of 0 or less throw, so every simplex run gets at least one pass.
		/// </summary>
		public int IloscIter
		{
			get { return nIter; }
			set
			{
				if (value > 0)
					nIter = value;
				else
					throw new Exception("Ilość iteracji musi byź większa od 0 !");
			}
		}

		public bool Save
		{
			get 
			{
				return save;
			}
			// Setting Save to either value discards any snapshots already collected.
			set
			{
				save = value;
				rozwiazania = new List<double[]>();
			}
		}

		#endregion
		#region Constructors
		/// <summary>
		/// matrix_in is rows by columns, and GetUpperBound gives last indices, so dim1 and dim2 are
		/// the row and column counts minus one and every loop here runs to them inclusive. sgn and
		/// RHS need dim1 + 1 entries, and cc needs at least dim2 + 1 because phase two reads copyC
		/// up to dim2.
		/// </summary>
		public LinearProgramming(double[,] matrix_in, sbyte[] sgn, double[] RHS, double[] cc, sbyte minmax)
		{
			dim1 = matrix_in.GetUpperBound(0);
			dim2 = matrix_in.GetUpperBound(1);
			sign = minmax;

			A = new List<Dictionary<int, double>>();
			M = new List<double[]>();
			b = new List<double>();
			c = new Dictionary<int, double>();

			copyC = (double[])cc.Clone();
			signs = new List<sbyte>();

			nonBasic = new List<int>();
			basic = new List<int>();
			alfa = new List<double>();

			for (int i = 0; i <= dim1; i++)
			{
				b.Add(RHS[i]);
				signs.Add(sgn[i]);
				A.Add(new Dictionary<int, double>());
				for (int j = 0; j <= dim2; j++)
				{
					if (matrix_in[i, j] != 0)
						A[i].Add(j, matrix_in[i, j]);
				}
			}
			// A holds one entry per row, so this leaves dim1 unchanged.
			dim1 = A.Count - 1;
		}

		/// <summary>
		/// Keeps ten items for JoinedProblems only: the matrix, signs, right-hand sides, costs and
		/// direction of a first problem, then the same five for a second. The fields the solvers
		/// use stay unset here.
		/// </summary>
		public LinearProgramming(ArrayList al)
		{
			data = al;			
		}
		#endregion

		/// <summary>
		/// Solves the two problems independently, with simplex for 0, branch and bound for 1 and
		/// Gomory for 2, and returns both result vectors in that order; any other value throws. The
		/// inner instances keep save false, so they collect no snapshots.
		/// </summary>
		public ArrayList JoinedProblems(int algorithm)
		{
			LinearProgramming lp1 = new LinearProgramming((double[,])data[0],(sbyte[])data[1],(double[])data[2],
				             (double[])data[3],(sbyte)data[4]);
			LinearProgramming lp2 = new LinearProgramming((double[,])data[5],(sbyte[])data[6],(double[])data[7],
				(double[])data[8],(sbyte)data[9]);

			double[] sol1,sol2;

			if (algorithm == 0)
			{
				sol1 = lp1.EvaluateSimplex();
				sol2 = lp2.EvaluateSimplex();
			}
			else if (algorithm == 1)
			{
				sol1 = lp1.EvaluateIntProgrammingBAB();
				sol2 = lp2.EvaluateIntProgrammingBAB();
			}
			else if (algorithm == 2)
			{
				sol1 = lp1.EvaluateIntProgrammingGomory();
				sol2 = lp2.EvaluateIntProgrammingGomory();
			}
			else
				throw new Exception("Bad parameter!");

			ArrayList al = new ArrayList();
			al.Add(sol1);
			al.Add(sol2);
			return al;
		}

		#region Evaluate
		/// <summary>
		/// Builds the phase-one start. It expects A to hold only the problem's columns and M to be
		/// empty, as after construction or uporzadkuj. Zero-RHS equalities are first pivoted on
		/// their first nonzero column; that column then has 1 in its row and nothing elsewhere, so
		/// the unit-column scan below can make it basic at value 0 instead of adding an artificial.
		/// </summary>
		private void prepare()
		{
			nonBasic.Clear();
			basic.Clear();
			alfa.Clear();
			c.Clear();
			ilK = 0;
			tempB = 0;

			List<int> disp = new List<int>();
			
			// disp is processed from its front, and each pass removes the front entry, so every
			// listed row is pivoted once.
			for (int j = 0; j <= dim1; j++)
			{
				if (signs[j] == 0 && b[j] == 0)
					disp.Add(j);
			}

			int from = disp.Count;

			for (int j = 0; j < from; j++)
			{
				int i = 0;
				while (!A[disp[0]].ContainsKey(i))
					i++;

				for (int k = 0; k <= dim1; k++)
				{					
					// The right-hand side rides along as column dim2 + 1, so pivotList updates it
					// together with the rows.
					if (!A[k].ContainsKey(dim2 + 1))
					    A[k].Add(dim2 + 1, b[k]);
					else
					    A[k][dim2 + 1] = b[k];
				}

				pivotList(A, disp[0], i);

				for (int k = 0; k <= dim1; k++)
				{
					// pivotList drops near-zero entries, so an absent key means a right-hand side
					// of 0.
					if (A[k].ContainsKey(dim2 + 1))
						b[k] = A[k][dim2 + 1];
					else
						b[k] = 0;
				}
				disp.RemoveAt(0);
			}

			M.Add(new double[dim1 + 3]);

			for (int i = 0; i <= dim1; i++)
			{
				A[i].Remove(dim2 + 1);
				// A row with a negative right-hand side is negated, slack sign included, so that
				// every basic value starts nonnegative.
				if (b[i] < 0)
				{
					foreach (int k in new List<int>(A[i].Keys))
						A[i][k] = -A[i][k];
					b[i] = -b[i];
					signs[i] = (sbyte)-signs[i];
				}
				// Each constraint row starts as a unit row of the identity basis inverse, with
				// b[i] as its basic value.
				M.Add(new double[dim1 + 3]);
				M[i + 1][dim1 + 1] = b[i];
				M[i + 1][i] = 1;
				basic.Add(-1);
				alfa.Add(0);
				if (signs[i] != 0)
					A[i].Add(dim2 + ++ilK, signs[i]);
			}

			// A column becomes basic in a row when, in every row, it is either absent or exactly
			// 1, and it appears in one row only. For example, a ≤ row's slack has +1 in its row
			// alone and qualifies, while a ≥ row's slack has -1 and does not. A later column
			// overwrites an earlier one for the same row. Negative right-hand sides were flipped
			// above, so any column chosen here starts at b[ah] ≥ 0.
			for (int j = 0; j <= (dim2 + ilK); j++)
			{
				int ab = -1;
				int ah = 0,ak = 0;

				for (int i = 0; i <= dim1; i++)
				{
					if (!A[i].ContainsKey(j) || (A[i].ContainsKey(j) && A[i][j] == 1))
					{
						if (A[i].ContainsKey(j))
						{
							ab = j;
							ah = i;
							ak++;
						}
					}
					else
					{
						ab = -1;
						break;
					}
				}
				if ((ab != -1) && ak == 1)
					basic[ah] = ab;
			}

			tempB = 0;
			for (int i = 0; i <= dim1; i++)
			{
				// Rows still without a basic column get an artificial with phase-one cost 1. The
				// phase-one objective starts as the sum of their right-hand sides: artificials in
				// rows with b values 3 and 5 give 8.
				if (basic[i] == -1)
				{
					A[i].Add(dim2 + ilK + ++tempB, 1);
					basic[i] = (dim2 + ilK + tempB);
					c.Add(dim2 + ilK + tempB, 1);
					M[0][dim1 + 1] += b[i];
				}
				// With the identity as basis inverse, each price equals the cost of its row's
				// basic column: 1 for an artificial, 0 otherwise.
				if (c.ContainsKey(basic[i]))
					M[0][i] = c[basic[i]];
			}

			for (int j = 0; j <= (dim2 + ilK + tempB); j++)
			{
				nonBasic.Add(j);
				for (int i = 0; i <= dim1; i++)
				{
					if (basic[i] == j)
						nonBasic.Remove(j);
				}
			}
		}

		/// <summary>
		/// Dense Gauss-Jordan step on M. Row r is scaled so that mat[r][c] becomes 1, then column c
		/// is cleared from every other row, row 0 included, which updates the prices and the
		/// objective. Only dim1 + 3 columns are touched, and simplex always pivots on the last one,
		/// c = dim1 + 2.
		/// </summary>
		private void pivot(List<double[]> mat, int r, int c)
		{
			for (int i = 0; i <= dim1 + 2; i++)
				mat[r][i] = mat[r][i] / mat[r][c];

			for (int i = 0; i < mat.Count; i++)
			{
				double temp = mat[i][c];
				if (i != r)
				{
					for (int j = 0; j <= dim1 + 2; j++)
					{
						mat[i][j] = mat[i][j] - temp * mat[r][j];
						if (Math.Abs(mat[i][j]) < 1.0e-10)
							mat[i][j] = 0.0;
					}
				}
			}
		}

		/// <summary>
		/// One revised-simplex run from the current basis. It prices the nonbasic columns against
		/// row 0 and stops when none improves; otherwise it forms the entering column through the
		/// basis inverse, picks the leaving row by ratio test and pivots. Returns [objective, x0,
		/// ..., x_dim2] with variables outside the basis at 0; an entering column with no leaving
		/// row throws.
		/// </summary>
		private double[] simplex(sbyte minmax)
		{
			double[] xB = new double[dim1 + 1];
			int bInVar = -1;
			double maxOrmin = 0.0;

			double minOrMax = 1000000.0;
			double sum = 0.0;
			double[] out_value;

			out_value = new double[dim2 + 2];

			int iteration = 0;
			while (iteration <= nIter)
			{	
				#region FindNonBasicAndPivot
				
				minOrMax = double.NegativeInfinity;
				// The reduced cost sum is the prices times the column minus its cost. When
				// maximising (1), a column enters when sum < 0 and the lowest such index wins.
				// When minimising (-1), a column enters when sum > 0 and the highest index wins,
				// because the sentinel starts at minmax * int.MaxValue.
				bInVar = minmax * int.MaxValue;
				
				foreach (int nB in nonBasic)
				{
					sum = 0;
					for (int i = 0; i <= dim1; i++)
						if (A[i].ContainsKey(nB))
							sum += M[0][i] * A[i][nB];

					if (c.ContainsKey(nB))
						sum -= c[nB];

					if (minmax * sum < 0)
						if (minmax * nB < minmax * bInVar)
						{
							maxOrmin = minOrMax = sum;
							bInVar = nB;
						}						
				}

				#endregion

				#region FindBasic
				for (int i = 0; i < dim2 + 2; i++)
					out_value[i] = 0;

				// Values are rounded to 10 decimals, and basic slacks and artificials are left out
				// of the vector.
				out_value[0] = Math.Round(M[0][dim1 + 1],10);
				for (int i = 0; i <= dim1; i++)
					if (basic[i] <= dim2)
						out_value[basic[i] + 1] = Math.Round(M[i + 1][dim1 + 1],10);
				
				if(save)
					rozwiazania.Add((double[])out_value.Clone());

				// If the sentinel is unchanged, no column improves and the current basis is
				// optimal.
				if (bInVar == minmax * int.MaxValue)
				{
					if(save)
						writeToXML(rozwiazania);
					return out_value;
				}


				// alfa is the basis inverse times the entering column.
				for (int i = 0; i <= dim1; i++)
				{
					alfa[i] = 0;
					for (int j = 0; j <= dim1; j++)
					{
						if(A[j].ContainsKey(bInVar))
							alfa[i] += M[i+1][j] * A[j][bInVar];
					}
				}

				for (int i = 0; i <= dim1; i++)
					M[i + 1 ][dim1 +2] = alfa[i];

				// Putting the reduced cost in column dim1 + 2 lets the pivot clear it from row 0
				// as well.
				M[0][dim1 + 2] = maxOrmin; //Wskaznik optymalnosci
				#endregion
				
				#region ColIter
				
				minOrMax = double.PositiveInfinity;
				int bOutVar = int.MaxValue;
				// Entries within 1e-10 of zero are rounding noise and take no part. An artificial
				// still basic in phase two (it has no cost then) stands at 0 and leaves on a
				// nonzero entry of either sign, so its value stays 0 and never grows.
				for (int i = 0; i <= dim1; i++)
				{
					if (alfa[i] > 1e-10 || (alfa[i] < -1e-10 && basic[i] > dim2 + ilK && !c.ContainsKey(basic[i])))
					{
						sum = (M[i + 1][dim1 + 1] / Math.Abs(alfa[i]));
						// Equal ratios go to the row whose basic index is lower when maximising
						// and higher when minimising; for example, b = [4, 6] with alfa = [2, 3]
						// ties at 2.
						if(sum < minOrMax || (sum == minOrMax && minmax*basic[i] < minmax*basic[bOutVar]))
						{
							minOrMax = sum;
							bOutVar = i;

						}
					}
				}

				// No row to leave means the entering column can grow without bound.
				if (bOutVar == int.MaxValue)
					throw new Exception("Problem jest nieograniczony!");

				#endregion

				#region Pivot
				pivot(M, bOutVar + 1, dim1 + 2);
				
				// An artificial that leaves does not come back.
				int n = 0;
				// The leaving column takes the entering column's place in nonBasic.
				foreach (int nB in nonBasic)
				{
					if(nB == bInVar)
					{
						if (basic[bOutVar] > dim2 + ilK)
							nonBasic.RemoveAt(n);
						else
							nonBasic[n] = basic[bOutVar];
						break;
					}
					n++;
				}
				basic[bOutVar] = bInVar;
				
				#endregion

				iteration++;
			}
		
			// Reached only when nIter passes end without an optimum; the last vector is returned
			// as it stands.
			if(save)
				rozwiazania.Add((double[])out_value.Clone());

			return out_value;
		}
				
		/// <summary>
		/// Phase one minimises the artificial sum with saving off. A result within 1e-10 of zero
		/// means the constraints are feasible; otherwise it throws. Phase two resets the costs,
		/// recomputes row 0 and the objective for the current basis, and drops artificial columns
		/// from the candidates. Artificials still basic at level zero stay in the basis with cost
		/// 0 until simplex pivots them out at that level.
		/// </summary>
		public double[] EvaluateSimplex()
		{
			bool tempSave = save;
			save = false;
			prepare();
			// Phase one minimises the sum of the artificial values, and element 0 of the result is
			// that sum.
			if (Math.Abs(simplex(-1)[0]) < 1e-10)
			{
				save = tempSave;
				if(save)
					rozwiazania.Clear();

				c.Clear();
				for (int j = 0; j <= dim2; j++)
				{
					if (copyC[j] != 0)
						c.Add(j, copyC[j]);
				}

				alfa.Clear();

				// The prices become the phase-two costs times the rows of the basis inverse, and
				// column dim1 + 1 gives the objective as the costs times the basic values.
				for (int j = 0; j <= (dim1 + 1); j++)
				{
					M[0][j] = 0;
					alfa.Add(0);
					for (int i = 0; i <= dim1; i++)
					{
						if (c.ContainsKey(basic[i]))
							M[0][j] += c[basic[i]] * M[i + 1][j];
					}
				}
				// The loop added dim1 + 2 zeros, but alfa needs only one per row.
				alfa.RemoveAt(dim1 + 1);

				int from = nonBasic.Count;

				// Removing at i and stepping back keeps the scan on the entry that shifted into
				// that place.
				for (int i = 0; i < from; i++)
				{
					if (nonBasic[i] > dim2 + ilK)
					{
						nonBasic.Remove(nonBasic[i]);
						i--;
						from--;
					}
				}

				// Phase two runs in the requested direction, starting from the phase-one basis.
				return simplex(sign);
			}
			else
				throw new Exception("Zadanie sprzeczne!");
		}

		/// <summary>
		/// Sparse pivot on rows keyed by column; every key of the pivot row is visited. Key -1
		/// holds the right-hand side and is kept as an explicit 0.0, so later direct reads of
		/// [-1] find it. Other near-zero entries are removed to keep rows sparse.
		/// </summary>
		private void pivotList(List<Dictionary<int, double>> mat, int r, int c)
		{
			int N = mat.Count;
			double tempRdivPivot = mat[r][c];
			// The keys are copied first because entries are removed while the row is walked.
			foreach (int i in new List<int>(mat[r].Keys))
			{
				mat[r][i] /= tempRdivPivot;
				if (Math.Abs(mat[r][i]) < 1.0e-10)
				{
					if (i != -1)
						mat[r].Remove(i);
					else
						mat[r][i] = 0.0;
				}
			}

			// The keys are taken after scaling, so only entries that survived are subtracted from
			// the other rows.
			List<int> keys = new List<int>(mat[r].Keys);
			for (int i = 0; i < N; i++)
			{
				if (mat[i].ContainsKey(c))
				{
					tempRdivPivot = mat[i][c];
					if (i != r)
					{
						foreach (int j in keys)
						{
							if (!mat[i].ContainsKey(j))
								mat[i].Add(j, -1 * tempRdivPivot * mat[r][j]);
							else
								mat[i][j] -= tempRdivPivot * mat[r][j];

							if (Math.Abs(mat[i][j]) < 1.0e-10)
							{
								if (j != -1)
									mat[i].Remove(j);
								else
									mat[i][j] = 0.0;
							}
						}
					}
				}
			}
		}

		#endregion
		#region FromTask

		/// <summary>
		/// Solves the relaxation by simplex, then adds one Gomory cut per round and restores
		/// feasibility by dual simplex until every original variable in the basis is within 1e-6 of
		/// a whole number. The cuts work on mat, a sparse full tableau: row 0 holds the reduced
		/// costs, row i + 1 the basis-inverse image of constraint row i, and key -1 the right-hand
		/// side; artificial columns are left out.
		/// </summary>
		public double[] EvaluateIntProgrammingGomory()
		{
			bool tempSave = save;
			int iteration = 0;
			double maxOrmin = 0;
			double dtemp;
			double temp;
			int bInVar = -1;
			bool stop = true;
			bool areInt;

			save = false;
			double[] x = EvaluateSimplex();

			// x[0] is the objective, so the variables are x[1] onward.
			for (int i = 0; i < x.GetUpperBound(0); i++)
				if (isFractional(x[i + 1])) stop = false;

			// An integral relaxation is the answer and its only step.
			if (stop)
			{
				save = tempSave;
				if (save)
				{
					rozwiazania.Add((double[])x.Clone());
					writeToXML(rozwiazania);
				}
				return x;
			}

			// Each row i + 1 is row i of the basis inverse times every column of A up to the last
			// slack, with entries within 1e-10 of zero omitted.
			List<Dictionary<int, double>> mat = new List<Dictionary<int,double>>();

			mat.Add(new Dictionary<int,double>());
			for (int i = 0; i <= dim1; i++)
			{
				mat.Add(new Dictionary<int,double>());
				mat[i + 1].Add(-1,M[i + 1][dim1+1]);
				for (int j = 0; j <= (dim2 + ilK); j++)
				{
					dtemp = 0;
					for (int z = 0; z <= dim1; z++)
						if(A[z].ContainsKey(j))
							dtemp += M[i+1][z] * A[z][j]; 
					
					if (Math.Abs(dtemp) > 1e-10)
						mat[i + 1].Add(j, dtemp);
				}
			}

			// mat[0][-1] holds the objective value.
			mat[0][-1] = M[0][dim1+1];

			// Row 0 stores z - c per column, that is, the prices times the column minus its cost.
			for (int i = 0; i <= (dim2 + ilK); i++)
			{
				dtemp = 0;
				for (int z = 0; z <= dim1; z++)
					if (A[z].ContainsKey(i))
						dtemp += M[0][z] * A[z][i];

				if (c.ContainsKey(i))
					dtemp -= c[i];

				if (Math.Abs(dtemp) > 1e-10)
					mat[0][i] = dtemp;
			}

			do
			{
				#region Add Row
				maxOrmin = 0;
				bInVar = -1;
				// The cut comes from the fractional row whose basic variable has the lowest index
				// (the highest when minimising), so original variables are cut first.
				for (int i = 0; i <= dim1 + iteration; i++)
				{
					temp = mat[i + 1][-1] - Math.Truncate(mat[i + 1][-1]);

					if (!isFractional(mat[i + 1][-1]))
						continue;
					
					if (temp > 0)
						if (bInVar == -1 || (sign * basic[i] < sign*basic[bInVar - 1]))
						{
							maxOrmin = temp;
							bInVar = i + 1;
						}
				}

				mat.Add(new Dictionary<int,double>());
				temp = 0;

				// Incrementing first makes the new row mat[dim1 + 1 + iteration] and its slack
				// column dim2 + ilK + iteration.
				iteration++;
				// Cut coefficients are fractional parts in [0, 1). For example, -2.3 -
				// Truncate(-2.3) is -0.3, and adding 1 gives 0.7; an entry within 1e-6 of a whole
				// number gets none. The cut row is stored negated, with a new column, dim2 + ilK +
				// iteration, with coefficient 1, which becomes its basic variable with the negative
				// value the dual simplex below clears.
				for (int i = -1; i <= (dim2 + ilK + iteration - 1); i++)
				{
					if (mat[bInVar].ContainsKey(i))
					{
						temp = 0;
						if (isFractional(mat[bInVar][i]))
							temp = mat[bInVar][i] - Math.Truncate(mat[bInVar][i]);

						if (Math.Abs(temp) > 1e-10)
						{
							if (temp < 0)
								temp++;
						}

						if (Math.Abs(temp) > 1e-10)
							mat[dim1 + 1 + iteration].Add(i, -temp);
					}

				}
				mat[dim1 + 1 + iteration].Add(dim2 + ilK + iteration, 1);
				
				// The cut slack is basic in the new row; row 0 gets no entry for it, so its
				// reduced cost is 0.
				basic.Add(dim2 + ilK + iteration);

				#endregion

				#region Pivot

				// Dual simplex: while a basic value is negative, the most negative row leaves, and of
				// the nonbasic columns with an entry below -1e-6 in that row, the one with the
				// smallest |reduced cost / entry| enters. The reduced costs stay optimal and every
				// row ends nonnegative.
				while (true)
				{
					bInVar = -1;
					for (int i = 1; i < mat.Count; i++)
						if (mat[i][-1] < -1e-10 && (bInVar == -1 || mat[i][-1] < mat[bInVar][-1]))
							bInVar = i;

					if (bInVar == -1)
						break;

					int nBInVar = -1;
					maxOrmin = Double.PositiveInfinity;
					foreach (int nB in nonBasic)
					{
						if (mat[bInVar].ContainsKey(nB) && mat[bInVar][nB] < -1e-6)
						{
							double ratio = Math.Abs((mat[0].ContainsKey(nB) ? mat[0][nB] : 0) / mat[bInVar][nB]);
							if (ratio < maxOrmin)
							{
								maxOrmin = ratio;
								nBInVar = nB;
							}
						}
					}

					if (nBInVar == -1)
						throw new Exception("Zadanie sprzeczne!");

					pivotList(mat, bInVar, nBInVar);
					// The leaving basic column takes the entering column's slot in nonBasic.
					nonBasic[nonBasic.IndexOf(nBInVar)] = basic[bInVar - 1];
					basic[bInVar - 1] = nBInVar;
				}

				#endregion

				#region Save

				// Snapshots are built only when Save was on before the call; basic values are
				// rounded to 10 decimals.
				if (tempSave)
				{
					for (int i = 1; i <= dim2 + 1; i++)
						x[i] = 0;
					for (int i = 1; i < basic.Count + 1; i++)
						if (basic[i-1] <= dim2)
							x[basic[i-1] + 1] = Math.Round(mat[i][-1],10);
					x[0] = Math.Round(mat[0][-1],10);

					rozwiazania.Add((double[])x.Clone());
				}
                
				#endregion

				#region Stop
				
				// areInt is set true when some original variable in the basis is still fractional,
				// which repeats the loop.
				areInt = false;
				for (int i = 1; i < basic.Count + 1; i++)
				{
					if (basic[i-1] <= dim2)
						if (isFractional(mat[i][-1]))
						{
							areInt = true;
							break;
						}
				}
				
				#endregion
			} while (areInt);

			// The returned vector uses unrounded tableau values, unlike the snapshots.
			for (int i = 1; i <= dim2 + 1; i++)
					x[i] = 0;

			for (int i = 1; i < basic.Count + 1; i++)
				if (basic[i-1] <= dim2)
					x[basic[i-1] + 1] = mat[i][-1];

			x[0] = mat[0][-1];

			save = tempSave;

			if (save)
				writeToXML(rozwiazania);

			return x;
		}


	

		/// <summary>
		/// Branch and bound over the simplex, where each task keeps one solved branch together with
		/// its extra bound rows. Each round splits the best task that has a fractional variable
		/// into x ≤ floor and x ≥ ceil branches, re-solves each from scratch, then prunes. A branch
		/// whose solve throws is dropped. The loop ends when one integral task remains or when no
		/// task is fractional.
		/// </summary>
		public double[] EvaluateIntProgrammingBAB()
		{
			bool temp = save;
			save = false;

			double[] vec = new double[dim2 + 2];
			List<int[]> extraBounds = new List<int[]>();
			List<sbyte> znaki = new List<sbyte>();
			
			List<task> task_list = new List<task>();
			
			int start_dim1 = dim1;
			double opt_val;
			int changeIndex = -1;
			// The root task has no extra rows, and its dim1 is the original last row index.
			task_list.Add(new task(dim1,extraBounds,znaki,vec = EvaluateSimplex()));
			#region Save
				
			if (temp)
				rozwiazania.Add((double[])vec.Clone());
			#endregion

			do
			{

				#region FindOptimal
				int listMemb = 0;
				
				if (task_list.Count == 0)
				    throw new Exception("Zadanie sprzeczne!");

				// Starts at the worst value for the direction, so the first candidate always wins.
				opt_val = -sign * double.PositiveInfinity;
				changeIndex = -1;
				
				foreach (task T in task_list)
				{
					if (T.isInt != -1)
					{
						if ((sign * T.vector[0] > sign * opt_val))
						{
							opt_val = T.vector[0];
							changeIndex = listMemb;
						}
					}
					listMemb++;
				}
				
				if (changeIndex == -1)	
					break;
				
				// Marking the parent as divided removes it in the pruning step, after its children
				// are added.
				task_list[changeIndex].divided();
				#endregion
				#region DodawanieInt

				// Each child has one row more than its parent.
				dim1 = task_list[changeIndex].dim1 + 1;
				
				// Strips the slack and artificial columns from the original rows, drops all extra
				// rows and clears M, so the next prepare starts from the original rows with no
				// added columns.
				uporzadkuj(start_dim1);

				int xIndex = task_list[changeIndex].isInt;
				
				extraBounds = new List<int[]>();
				znaki = new List<sbyte>();

				
				// Rows after the originals are rebuilt from the parent's bounds, and the last one
				// holds the new bound. Each is a single coefficient 1 on the bounded variable,
				// with the bound as its right-hand side.
				for (int j = start_dim1 + 1; j < dim1 + 1; j++)
				{

					if (j != dim1)
					{
						extraBounds.Add(task_list[changeIndex].extraB[j - start_dim1 - 1]);
						znaki.Add(task_list[changeIndex].znaki[j - start_dim1 - 1]);
					}
					else
					{

						// Upper-bound branch: x ≤ floor, sign 1. If x2 is 3.4 in the parent, this
						// row reads x2 ≤ 3 and the other branch x2 ≥ 4.
						extraBounds.Add(new int[] { xIndex, (int)Math.Floor(task_list[changeIndex].vector[xIndex + 1]) });
						znaki.Add(1);
					}

					b.Add(extraBounds[j - start_dim1 - 1][1]);
					signs.Add(znaki[j - start_dim1 - 1]);

					A.Add(new Dictionary<int, double>());
					A[j].Add(extraBounds[j - start_dim1 - 1][0], 1);
				}
				
				// A child whose simplex throws, whether infeasible or unbounded, is not added.
				try
				{
					task_list.Add(new task(dim1,extraBounds,znaki,vec = EvaluateSimplex()));
					if(temp)
						rozwiazania.Add((double[])vec.Clone());
				}
				catch (Exception) { };
				#endregion

				#region DodawanieIntDown

				uporzadkuj(start_dim1);

				xIndex = task_list[changeIndex].isInt;
				
				extraBounds = new List<int[]>();
				znaki = new List<sbyte>();

				for (int j = start_dim1 + 1; j < dim1 + 1; j++)
				{
					if (j != dim1)
					{
						extraBounds.Add(task_list[changeIndex].extraB[j - start_dim1 - 1]);
						znaki.Add(task_list[changeIndex].znaki[j - start_dim1 - 1]);

					}
					else
					{
						// Lower-bound branch: x ≥ ceil, sign -1.
						extraBounds.Add(new int[] { xIndex, (int)Math.Ceiling(task_list[changeIndex].vector[xIndex + 1]) });
						znaki.Add(-1);
					}


					b.Add(extraBounds[j - start_dim1 - 1][1]);
					signs.Add(znaki[j - start_dim1 - 1]);

					A.Add(new Dictionary<int, double>());
					A[j].Add(extraBounds[j - start_dim1 - 1][0], 1);
				}
				
				try
				{
					task_list.Add(new task(dim1,extraBounds,znaki,vec = EvaluateSimplex()));
					if(temp)
						rozwiazania.Add((double[])vec.Clone());
				}
				catch (Exception) { };
				#endregion

				#region Condition

				int count = task_list.Count;

				for (int i = 0; i < count; i++)
					if (task_list[i].divide)
					{
						task_list.RemoveAt(i);
						count--;
						i--;
					}

				listMemb = 0;
				// opt_val becomes the best objective among the integral tasks, and tasks worse
				// than it are removed. While no task is integral, opt_val stays at the worst value
				// and nothing is pruned.
				opt_val = -sign * double.PositiveInfinity;
				
				foreach (task T in task_list)
					if (T.isInt == -1)
					    if (sign * T.vector[0] > sign * opt_val)
					        opt_val = T.vector[0];
				
				count = task_list.Count;
				for (int i = 0; i < count; i++)
					if (sign * task_list[i].vector[0] < sign * opt_val)
					{
						task_list.RemoveAt(i);
						count--;
						i--;
					}
				
				#endregion
			} while ((task_list.Count != 1) || (task_list.Count == 1 && task_list[0].isInt != -1));
			
			save = temp;

			if (save)
				writeToXML(rozwiazania);
		
			// When the loop ends with a single integral task, this returns its vector.
			return task_list[0].vector;

		}

		/// <summary>
		/// Cuts A, b and signs back to their first ilr + 1 rows and clears M. Columns dim2 + 1
		/// through 2 * count + dim2 + 3 are removed from those rows. That range covers every slack
		/// and artificial prepare can add, which is at most one of each per row.
		/// </summary>
		private void uporzadkuj(int ilr)
		{
			M.Clear();
			int count = A.Count;

			for (int i = 0; i <= ilr; i++)
			{
				for (int j = (dim2 + 1); j <= (2 * count + dim2 + 3); j++)
				{
					if (A[i].ContainsKey(j))
						A[i].Remove(j);
				}
			}
			for (int i = ilr + 1; i < count; i++)
			{
				A.RemoveAt(i);
				b.RemoveAt(i);
				signs.RemoveAt(i);
				i--;
				count--;
			}
		}



		 /// <summary>
		 /// One branch: dim1 is its last row index, extraB holds [variable, bound] pairs and znaki
		 /// their signs for the rows after the originals, and vector holds its solution.
		 /// </summary>
		 class task
		{
			public int dim1;

			public List<int[]> extraB;

			public List<sbyte> znaki;

			public double[] vector;

			public int isInt; //if -1 then true, else false

			public bool divide;

			public task(int dimension, List<int[]> l1, List<sbyte> l2, double[] rozw)
			{
				dim1 = dimension;
				extraB = l1;
				znaki = l2;
				vector = rozw;
				isInt = -1;
				divide = false;

				isInt = IsInteger();
			}

			/// <summary>
			/// Returns the index of the first variable with any nonzero fractional part, with no
			/// tolerance, or -1 when all are whole.
			/// </summary>
			private int IsInteger()
			{
				for (int i = 0; i < vector.GetUpperBound(0); i++)
				{
					if (vector[i+1] - Math.Truncate(vector[i + 1]) != 0)
						return i;
				}

				return -1;
			}



			public void divided()
			{
				divide = true;
			}


		}

		#endregion
		
		/// <summary>
		/// Writes each stored snapshot to solutions.xml in the working directory. Each becomes an
		/// element solution0, solution1, ... holding ID, optimal_value and X0, X1, ... children.
		/// </summary>
		private void writeToXML(List<double[]> vector)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.IndentChars = "   ";
			settings.ConformanceLevel = ConformanceLevel.Document;
			settings.CloseOutput = false;
			settings.OmitXmlDeclaration = false;
			XmlWriter writer = XmlWriter.Create("solutions.xml",settings);
			
			writer.WriteStartDocument();
			writer.WriteComment("Iterowane rozwiązania:");
			writer.WriteStartElement("Solutions");
			for (int i = 0; i < rozwiazania.Count; i++)
			{
				try
				{
					writer.WriteStartElement("solution" + i.ToString());
					writer.WriteStartElement("ID");
					writer.WriteValue(i);
					writer.WriteEndElement();
					writer.WriteStartElement("optimal_value");
					writer.WriteValue(rozwiazania[i][0]);
					writer.WriteEndElement();
					for (int j = 1; j < rozwiazania[i].Length; j++)
					{
						writer.WriteStartElement("X" + (j - 1).ToString());
						writer.WriteValue(rozwiazania[i][j]);
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
				}
				catch (Exception)
				{
					
					throw;
				}
			}
			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Flush();
			writer.Close();
		}

		/// <summary>
		/// A value within 1e-6 of a whole number counts as whole, so rounding noise is not cut.
		/// </summary>
		private static bool isFractional(double v)
		{
			return Math.Abs(v - Math.Round(v)) > 1e-6;
		}

		#region ThreadFunctions
		/// <summary>
		/// Each thread function runs one solver and stores its result in Solution, or stores null
		/// and the exception message, then raises AlgorithmFinished in either case.
		/// </summary>
		public void EvaluateIntProgrammingBABThreadFunction()
		{
			try
			{
				Solution = EvaluateIntProgrammingBAB();
				if (AlgorithmFinished != null) AlgorithmFinished(this,new EventArgs());
			}
			catch(Exception e)
			{
				Solution = null;
				ErrorMessage = e.Message;
				if (AlgorithmFinished != null) AlgorithmFinished(this, new EventArgs());
			}
		}

		public void EvaluateIntProgrammingGomoryThreadFunction()
		{
			try
			{
				Solution = EvaluateIntProgrammingGomory();
				if (AlgorithmFinished != null) AlgorithmFinished(this, new EventArgs());
			}
			catch (Exception e)
			{
				Solution = null;
				ErrorMessage = e.Message;
				if (AlgorithmFinished != null) AlgorithmFinished(this, new EventArgs());
			}
		}

		public void EvaluateSimplexThreadFunction()
		{
			try
			{
				Solution = EvaluateSimplex();
				if (AlgorithmFinished != null) AlgorithmFinished(this, new EventArgs());
			}
			catch (Exception e)
			{
				Solution = null;
				ErrorMessage = e.Message;
				if (AlgorithmFinished != null) AlgorithmFinished(this, new EventArgs());
			}
		}

		/// <summary>
		/// alg must be a boxed int; the cast comes before the try, so any other value throws
		/// without raising the event.
		/// </summary>
		public void JoinedProblemsThreadFunction(object alg)
		{
			int algorithm = (int)alg;
			try
			{
				Solution = JoinedProblems(algorithm);
				if (AlgorithmFinished != null) AlgorithmFinished(this, new EventArgs());
			}
			catch (Exception e)
			{
				Solution = null;
				ErrorMessage = e.Message;
				if (AlgorithmFinished != null) AlgorithmFinished(this, new EventArgs());
			}
		}
		#endregion
	}
}
