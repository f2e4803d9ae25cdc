/*
 * Checks the solver on small problems whose answers can be worked out by hand. It covers plain
 * simplex, both whole-number methods, JoinedProblems, step recording and the thread entry points.
 * A problem is a coefficient matrix, one sign per row (1 for <=, -1 for >=, 0 for =), right-hand
 * sides, costs, and 1 to maximise or -1 to minimise. Each result holds the objective value first
 * and then the variables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Xunit;
using LP = LinearProgramming.LinearProgramming;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Parallel runs are switched off just above because tests in both classes delete and read the same
/// solutions.xml.
/// </summary>
public class LinearProgrammingTests
{
    static LP Problem(double[,] a, sbyte[] signs, double[] b, double[] c, sbyte minmax)
    {
        return new LP(a, signs, b, c, minmax);
    }

    static void AssertSolution(double[] expected, double[] actual)
    {
        // Only the first expected.Length entries are compared, to 6 decimal places, so a shorter
        // expected array checks just a prefix, such as the objective alone.
        for (int i = 0; i < expected.Length; i++)
            Assert.Equal(expected[i], actual[i], 6);
    }

    /// <summary>
    /// x=3, y=1 meets x &lt;= 3 and x+y &lt;= 4 exactly and gives 3*3 + 2*1 = 11. The two &gt;=
    /// rows meet at y = 1.2 and x = 4 - 2*1.2 = 1.6, so x+y = 2.8.
    /// </summary>
    [Fact]
    public void SimplexMaximisesAndMinimisesWithEachRowSign()
    {
        // 3x+2y -> max, x+y <= 4, x+3y <= 6, x <= 3
        AssertSolution(new double[] { 11, 3, 1 },
            Problem(new double[,] { { 1, 1 }, { 1, 3 }, { 1, 0 } }, new sbyte[] { 1, 1, 1 }, new double[] { 4, 6, 3 }, new double[] { 3, 2 }, 1).EvaluateSimplex());
        // x+y -> min, x+2y >= 4, 3x+y >= 6
        AssertSolution(new double[] { 2.8, 1.6, 1.2 },
            Problem(new double[,] { { 1, 2 }, { 3, 1 } }, new sbyte[] { -1, -1 }, new double[] { 4, 6 }, new double[] { 1, 1 }, -1).EvaluateSimplex());
        // x+y -> max, x+y = 2, x <= 3
        Assert.Equal(2, Problem(new double[,] { { 1, 1 }, { 1, 0 } }, new sbyte[] { 0, 1 }, new double[] { 2, 3 }, new double[] { 1, 1 }, 1).EvaluateSimplex()[0], 6);
    }

    [Fact]
    public void NegativeRightHandSidesAreSolvedAndInfeasibilityIsFound()
    {
        // x+y -> min, -x-2y <= -4, -3x-y <= -6, as the program passes ">=" rows
        double[,] a = { { -1, -2 }, { -3, -1 } };
        // Written as <= rows with negated sides, the problem must still give 2.8. Its whole-number
        // optimum is x=2, y=1, since 2+2 = 4 and 6+1 = 7 meet both bounds.
        AssertSolution(new double[] { 2.8, 1.6, 1.2 },
            Problem(a, new sbyte[] { 1, 1 }, new double[] { -4, -6 }, new double[] { 1, 1 }, -1).EvaluateSimplex());
        AssertSolution(new double[] { 3, 2, 1 },
            Problem(a, new sbyte[] { 1, 1 }, new double[] { -4, -6 }, new double[] { 1, 1 }, -1).EvaluateIntProgrammingBAB());

        // x <= 1 and -x <= -2, that is x >= 2, leave no point.
        Exception e = Assert.ThrowsAny<Exception>(() =>
            Problem(new double[,] { { 1 }, { -1 } }, new sbyte[] { 1, 1 }, new double[] { 1, -2 }, new double[] { 1 }, 1).EvaluateSimplex());
        Assert.Equal("Zadanie sprzeczne!", e.Message);
    }

    /// <summary>
    /// In the first problem, 7x+2y = 7 with 4x+6y = 21 gives x=0, y=3.5 and a cost of 8*3.5 = 28.
    /// The second minimises the negated costs and passes its equality as two &lt;= rows, so 4*0.575
    /// + 2*0.975 = 4.25 comes back as -4.25.
    /// </summary>
    [Fact]
    public void ArtificialLeftInTheBasisAndRoundingNoiseBreakNoRow()
    {
        // 9x+8y -> min, 4x+6y = 21, 7x+2y = 7: an artificial stays basic at 0 after phase one.
        AssertSolution(new double[] { 28, 0, 3.5 },
            Problem(new double[,] { { 4, 6 }, { 7, 2 } }, new sbyte[] { 0, 0 }, new double[] { 21, 7 }, new double[] { 9, 8 }, -1).EvaluateSimplex());
        // 4x+y+2z -> max, 6x+4y+6z <= 10, 7x+2y+z <= 5, 9x+7y+7z = 12, as the program passes it.
        AssertSolution(new double[] { -4.25, 0.575, 0, 0.975 },
            Problem(new double[,] { { 6, 4, 6 }, { 7, 2, 1 }, { 9, 7, 7 }, { -9, -7, -7 } }, new sbyte[] { 1, 1, 1, 1 },
                new double[] { 10, 5, 12, -12 }, new double[] { -4, -1, -2 }, -1).EvaluateSimplex());
    }

    /// <summary>
    /// With x - y &lt;= 1, raising y lets x rise too, so x has no upper limit.
    /// </summary>
    [Fact]
    public void UnboundedProblemIsReported()
    {
        // x -> max, x - y <= 1
        Exception e = Assert.ThrowsAny<Exception>(() =>
            Problem(new double[,] { { 1, -1 } }, new sbyte[] { 1 }, new double[] { 1 }, new double[] { 1, 0 }, 1).EvaluateSimplex());
        Assert.Equal("Problem jest nieograniczony!", e.Message);
    }

    /// <summary>
    /// x0 - x3 = 0 ties x0 to x3, which leaves 3x3 + x1 + x2 under 2x3 + x1 + x2 &lt;= 4. So x3 = 2
    /// gives 6, and indices 1 and 4 hold x0 and x3.
    /// </summary>
    [Fact]
    public void EqualityWithZeroRightHandSideKeepsEveryColumn()
    {
        // x0+x1+x2+2x3 -> max, x0-x3 = 0, x0+x1+x2+x3 <= 4
        double[] x = Problem(new double[,] { { 1, 0, 0, -1 }, { 1, 1, 1, 1 } }, new sbyte[] { 0, 1 }, new double[] { 0, 4 },
            new double[] { 1, 1, 1, 2 }, 1).EvaluateSimplex();
        Assert.Equal(6, x[0], 6);
        Assert.Equal(2, x[1], 6);
        Assert.Equal(2, x[4], 6);
    }

    /// <summary>
    /// Each entry is matrix, signs, right-hand sides, costs, min or max, and the expected result.
    /// The second of each pair minimises the negated costs, so the same point comes back with its
    /// objective negated.
    /// </summary>
    public static IEnumerable<object[]> IntegerProblems()
    {
        double[,] a1 = { { -1, 3 }, { 7, 1 } };
        double[,] a2 = { { 6, 4 }, { 1, 2 } };
        double[,] a3 = { { 2, 2 }, { 3, 1 } };
        sbyte[] le = { 1, 1 };
        // At x=4, y=3: -4+9 = 5 <= 6 and 28+3 = 31 <= 35, worth 7*4 + 9*3 = 55.
        yield return new object[] { a1, le, new double[] { 6, 35 }, new double[] { 7, 9 }, (sbyte)1, new double[] { 55, 4, 3 } };
        yield return new object[] { a1, le, new double[] { 6, 35 }, new double[] { -7, -9 }, (sbyte)-1, new double[] { -55, 4, 3 } };
        yield return new object[] { a2, le, new double[] { 24, 6 }, new double[] { 5, 4 }, (sbyte)1, new double[] { 20, 4, 0 } };
        yield return new object[] { a2, le, new double[] { 24, 6 }, new double[] { -5, -4 }, (sbyte)-1, new double[] { -20, 4, 0 } };
        yield return new object[] { new double[,] { { 1, 2 }, { 3, 1 } }, new sbyte[] { -1, -1 }, new double[] { 4, 6 }, new double[] { 1, 1 }, (sbyte)-1, new double[] { 3, 2, 1 } };
        yield return new object[] { new double[,] { { -1, -2 }, { -3, -1 } }, le, new double[] { -4, -6 }, new double[] { 1, 1 }, (sbyte)-1, new double[] { 3, 2, 1 } };
        yield return new object[] { a3, le, new double[] { 7, 6 }, new double[] { 2, 3 }, (sbyte)1, new double[] { 9, 0, 3 } };
        // The first row caps x+y at 4.5, so the whole sum is at most 4; only the objective is
        // checked.
        yield return new object[] { new double[,] { { 2, 2 }, { 8, 10 } }, le, new double[] { 9, 41 }, new double[] { 1, 1 }, (sbyte)1, new double[] { 4 } };
        // Gomory once gave 9 for the first and "Zadanie sprzeczne!" for the second.
        yield return new object[] { new double[,] { { 6, 3 }, { 1, 8 }, { 2, 5 } }, new sbyte[] { 1, 1, 1 }, new double[] { 9, 28, 14 }, new double[] { 3, 6 }, (sbyte)1, new double[] { 12, 0, 2 } };
        // x=1, y=1 fits every row (2+7 = 9 <= 11) and gives 1 + 7 = 8.
        yield return new object[] { new double[,] { { 5, 8 }, { 2, 8 }, { 9, 1 }, { 2, 7 } }, new sbyte[] { 1, 1, 1, 1 }, new double[] { 40, 29, 16, 11 }, new double[] { 1, 7 }, (sbyte)1, new double[] { 8, 1, 1 } };
    }

    [Theory]
    [MemberData(nameof(IntegerProblems))]
    public void BranchAndBoundAndGomoryFindTheWholeNumberOptimum(double[,] a, sbyte[] signs, double[] b, double[] c, sbyte minmax, double[] expected)
    {
        AssertSolution(expected, Problem(a, signs, b, c, minmax).EvaluateIntProgrammingBAB());
        double[] x = Problem(a, signs, b, c, minmax).EvaluateIntProgrammingGomory();
        AssertSolution(expected, x);
        for (int j = 1; j < x.Length; j++)
            Assert.Equal(Math.Round(x[j]), x[j], 6);
    }

    [Fact]
    public void JoinedProblemsSolvesBothOrRefusesAnUnknownAlgorithm()
    {
        ArrayList data = new ArrayList
        {
            new double[,] { { -1, 3 }, { 7, 1 } }, new sbyte[] { 1, 1 }, new double[] { 6, 35 }, new double[] { 7, 9 }, (sbyte)1,
            new double[,] { { 2, 2 }, { 3, 1 } }, new sbyte[] { 1, 1 }, new double[] { 7, 6 }, new double[] { 2, 3 }, (sbyte)1
        };
        // Argument 2 gives whole-number optima: the first problem's relaxation would reach 63 at
        // x=4.5, y=3.5, yet 55 is expected. Argument 3 is refused.
        ArrayList result = new LP(data).JoinedProblems(2);
        AssertSolution(new double[] { 55, 4, 3 }, (double[])result[0]);
        AssertSolution(new double[] { 9, 0, 3 }, (double[])result[1]);

        Exception e = Assert.ThrowsAny<Exception>(() => new LP(data).JoinedProblems(3));
        Assert.Equal("Bad parameter!", e.Message);
    }

    [Fact]
    public void SaveRecordsEachStepAndWritesSolutionsXml()
    {
        File.Delete("solutions.xml");
        LP lp = Problem(new double[,] { { 1, 1 }, { 1, 3 }, { 1, 0 } }, new sbyte[] { 1, 1, 1 }, new double[] { 4, 6, 3 }, new double[] { 3, 2 }, 1);
        // Save is set before solving, and every recorded step ends up in Solutions, the last one
        // being the optimum.
        lp.Save = true;
        lp.EvaluateSimplex();

        List<double[]> steps = lp.Solutions;
        Assert.True(steps.Count > 1);
        AssertSolution(new double[] { 11, 3, 1 }, steps[steps.Count - 1]);
        string xml = File.ReadAllText("solutions.xml");
        Assert.Contains("<solution" + (steps.Count - 1) + ">", xml);
        Assert.Contains("<optimal_value>11</optimal_value>", xml);

        // Without Save there is no step; an integral relaxation is Gomory's one step.
        Assert.Null(Problem(new double[,] { { 1, 1 } }, new sbyte[] { 1 }, new double[] { 4 }, new double[] { 1, 1 }, 1).Solutions);
        // Maximising x+y under x+y <= 4 is already whole at 4, so Gomory is expected to record a
        // single step and leave Save on.
        lp = Problem(new double[,] { { 1, 1 } }, new sbyte[] { 1 }, new double[] { 4 }, new double[] { 1, 1 }, 1);
        lp.Save = true;
        lp.EvaluateIntProgrammingGomory();
        Assert.True(lp.Save);
        AssertSolution(new double[] { 4 }, Assert.Single(lp.Solutions));
        Assert.Contains("<optimal_value>4</optimal_value>", File.ReadAllText("solutions.xml"));
    }

    [Fact]
    public void ThreadFunctionsHandOnTheSolutionOrTheError()
    {
        LP ok = Problem(new double[,] { { 1, 1 } }, new sbyte[] { 1 }, new double[] { 4 }, new double[] { 1, 2 }, 1);
        LP bad = Problem(new double[,] { { 1 }, { -1 } }, new sbyte[] { 1, 1 }, new double[] { 1, -2 }, new double[] { 1 }, 1);
        int finished = 0;
        // Each problem, the infeasible one included, should raise AlgorithmFinished once, so
        // finished reaches 2.
        ok.AlgorithmFinished += delegate { finished++; };
        bad.AlgorithmFinished += delegate { finished++; };

        Thread t = new Thread(ok.EvaluateSimplexThreadFunction);
        t.Start();
        // Join waits for the thread, so Solution can be read right after it. x+2y with x+y <= 4
        // peaks at y=4, giving 8.
        t.Join();
        AssertSolution(new double[] { 8, 0, 4 }, (double[])ok.Solution);

        t = new Thread(bad.EvaluateIntProgrammingGomoryThreadFunction);
        t.Start();
        t.Join();
        // On failure, Solution stays null and the message is found in ErrorMessage instead of in
        // an exception.
        Assert.Null(bad.Solution);
        Assert.Equal("Zadanie sprzeczne!", bad.ErrorMessage);
        Assert.Equal(2, finished);
    }

    [Fact]
    public void IterationLimitRefusesZeroOrLessAndKeepsAPositiveValue()
    {
        LP lp = new LP(new ArrayList());
        Assert.ThrowsAny<Exception>(() => lp.IloscIter = 0);
        Assert.ThrowsAny<Exception>(() => lp.IloscIter = -5);
        lp.IloscIter = 5;
        Assert.Equal(5, lp.IloscIter);
    }
}
