using System;

namespace MathCore 
{
   /*
       *  Class to calculate with 2d double vectors
       */

   //! Dvojmestnyj vektor

   /*!
     * Klass sodergit:
     *	1)	dva zakrytyh polja s opredeljajushhimi interfejsami dostupa
     *  2)	peregruzhennye binarnye operatory slozhenija i vychitanija
     * 
     * */
   public class MyVector
   {
       #region OwnFields
       // dannyje
       private Double m_a1;
       private Double m_a2;
       #endregion
		
		 #region Constructors
/*! \fn MyVector::MyVector()
 *   Nulevoj konstruktor s nulevym vektorom. Obnulaet vse polja
 */
       public MyVector()   { m_a1 = m_a2 = 0; }

/*!\fn MyVector::MyVector(double a1, double a2)
 * Sozdaet vektor s zadannymi komponentami
 */
       public MyVector(Double a1, Double a2)    { m_a1 = a1; m_a2 = a2; }

       /// <summary>
       /// Konstruktor kopirovanija
       /// </summary>
       /*!\fn MyVector::MyVector(MyVector v)
        * Sozdajot vektor - kopiju vektora v
        */
       public MyVector(MyVector v) { m_a1 = v.m_a1; m_a2 = v.m_a2; }
		 #endregion

       // svojstva = interfejs dostupa
       #region Properties

       // Svojstvo A1
/*! \fn MyVector::A1()
 *  Dostup k polju a1 
 *   */
       public Double A1 
		 { 
		 	get { return m_a1; } 
		 	set { m_a1 = value; }
		 }

       // Svojstvo A2
/*! \fn MyVector::A2()
 *  Dostup k polju a2
 *   */
       public Double A2
		 { 
		 	get { return m_a2; } 
		 	set { m_a2 = value; }
		 }


       // Norma vektora
       /*!\fn MyVector::Norma()
        * Vozvrashhaet normu vektora: abs(A1) + abs(A2)
        */
       public Double Norma 
		 { 
		 	// This is the 1-norm, so (3, -4) gives 7, not the Euclidean length 5.
		 	get  { return System.Math.Abs(m_a1) + System.Math.Abs(m_a2); } 
		 }
		 #endregion
		
		 #region Operators
       /// <summary>
       /// Peregruzhennye operacii vektorov
       /// </summary>
       public static MyVector operator+(MyVector v1, MyVector v2) { return new MyVector(v1.A1+v2.A1, v1.A2 + v2.A2); }
       public static MyVector operator-(MyVector v1, MyVector v2) { return new MyVector(v1.A1 - v2.A1, v1.A2 - v2.A2); }
		 #endregion
   }

   // Matrica 2x2
   public class MyMatrix2x2
   {
       #region Fields
       // polja matricy
       private Double m_a11;
       private Double m_a12;
       private Double m_a21;
       private Double m_a22;
       #endregion
		
		 #region Construction
/*!\fn MyMatrix2x2::MyMatrix2x2
 * Nulevaja matrica
 */
       public MyMatrix2x2() { m_a11 = m_a12 = m_a21 = m_a22 = 0; }

/*! 
 *  Konstruktor matricy so zadannymi znachenijami polej
 * */
       public MyMatrix2x2(Double a11, Double a12, Double a21, Double a22) { m_a11 = a11; m_a12 = a12; m_a21 = a21; m_a22 = a22; }
		 #endregion
		
		#region Properties
       // dostup k poljam matricy, interfejs svojstva
       public Double A11 { get { return m_a11; } set { m_a11 = value; } }
       public Double A12 { get { return m_a12; } set { m_a12 = value; } }
       public Double A21 { get { return m_a21; } set { m_a21 = value; } }
       public Double A22 { get { return m_a22; } set { m_a22 = value; } }

       // Validnost matricy - est' li v nej NaN
       public bool IsValid { get { return !(m_a11.Equals(Double.NaN) || m_a12.Equals(Double.NaN) || m_a21.Equals(Double.NaN) || m_a22.Equals(Double.NaN)); } }

       // Opredelitel' matricy
       public Double Det { get { return m_a11 * m_a22 - m_a12 * m_a21; } }
		#endregion

       /*!
        * Obrashhenie matricy na meste. Vozvrashhaet false, esli matrica vyrozhdennaja
        */
       public bool Invert()
       {
           Double det  = Det; 
			  
			  // matrica vyrozhdennaja - obratnoj ne sushhestvujet
           if (System.Math.Abs(det) < 0.001) return false; 
			  
           Double p_a12 = m_a12 / det;
           Double p_a21 = m_a21 / det;
           Double newA12 = -p_a12;
           Double newA21 = -p_a21;

           Double newA11, newA22;

           newA11 = m_a22 / det;
           newA22 = m_a11 / det;

           // zapis' obratnoj matricy
           m_a11 = newA11;
           m_a12 = newA12;
           m_a21 = newA21;
           m_a22 = newA22;

           return true;
       }

		 #region Operators
       /// <summary>
       /// Umnozhenie matric i umnozhenie matricy na vektor
       /// </summary>
       public static MyMatrix2x2 operator*(MyMatrix2x2 matrix1, MyMatrix2x2 matrix2)
       {
           Double newA11 = matrix1.A11 * matrix2.A11 + matrix1.A12 * matrix2.A21;
           Double newA12 = matrix1.A11 * matrix2.A12 + matrix1.A12 * matrix2.A22;
           Double newA21 = matrix1.A21 * matrix2.A11 + matrix1.A22 * matrix2.A21;
           Double newA22 = matrix1.A21 * matrix2.A12 + matrix1.A22 * matrix2.A22;
           return new MyMatrix2x2(newA11, newA12, newA21, newA22);
       }

       public static MyVector operator*(MyMatrix2x2 matrix, MyVector vector)
       {
           Double newA1 = matrix.A11 * vector.A1 + matrix.A12 * vector.A2;
           Double newA2 = matrix.A21 * vector.A1 + matrix.A22 * vector.A2;
           return new MyVector(newA1, newA2);
       }

       #endregion
   }

   public class MyVector3D
   {
		#region Fields
       // zakrytye polja, dostup k kotorym osushhestvljaetsja s pomoshh'ju svojstv
       private Double m_X;
       private Double m_Y;
       private Double m_Z;
		 #endregion
		
		#region Constructors
/*!\fn MyVector3D::MyVector3D
 * Postroenie nulevogo 3D vektora
 * */
       public MyVector3D() { m_X = m_Y = m_Z = 0; } 
       public MyVector3D(Double X, Double Y, Double Z) { m_X = X; m_Y = Y; m_Z = Z; }
       // konstruktor kopirovanija
       public MyVector3D(MyVector3D vector) { m_X = vector.m_X; m_Y = vector.m_Y; m_Z = vector.m_Z; }
		 #endregion

		#region Properties
       // interfejs svojstva k zakrytym poljam
       public Double X { get { return m_X; } set { m_X = value; } }
       public Double Y { get { return m_Y; } set { m_Y = value; } }
       public Double Z { get { return m_Z; } set { m_Z = value; } }

       // Norma vektora
       public Double Norma { get { return System.Math.Abs(m_X) + System.Math.Abs(m_Y) + System.Math.Abs(m_Z); } }
       #endregion
   }

   
   public class MyMatrix3x3
   {
		#region Fields
       // elementy matricy
       private Double[,] m_a;
		 #endregion
		
		#region Constructors
       /// <summary>
       /// Konstruktor po umolchaniju edinichnoj matricy
       /// </summary>
/*!\fn MyMatrix3x3::MyMatrix3x3
 * Postroenie edinichnoj matricy
 */
       public MyMatrix3x3() 
       { 
           m_a = new Double[3, 3];
           // The default matrix is the identity, not zero, so building a system from it needs all
           // nine elements set.
           LoadIdenty();
       }
		 #endregion
		
		 #region Properties
       // Svojstvo dostupa dlja zakrytyh elementov a
       public Double A11 { get { return m_a[0, 0]; } set { m_a[0, 0] = value; } }
       public Double A12 { get { return m_a[0, 1]; } set { m_a[0, 1] = value; } }
       public Double A13 { get { return m_a[0, 2]; } set { m_a[0, 2] = value; } }
       public Double A21 { get { return m_a[1, 0]; } set { m_a[1, 0] = value; } }
       public Double A22 { get { return m_a[1, 1]; } set { m_a[1, 1] = value; } }
       public Double A23 { get { return m_a[1, 2]; } set { m_a[1, 2] = value; } }
       public Double A31 { get { return m_a[2, 0]; } set { m_a[2, 0] = value; } }
       public Double A32 { get { return m_a[2, 1]; } set { m_a[2, 1] = value; } }
       public Double A33 { get { return m_a[2, 2]; } set { m_a[2, 2] = value; } }
		 #endregion
		
		 #region Methods
       // Konstruktor kopirovanija
       public MyMatrix3x3(MyMatrix3x3 matrix) 
       {
           m_a = new Double[3, 3];
           for (int i = 0; i < 3; i++)
               for (int j = 0; j < 3; j++)
                   m_a[i, j] = matrix.m_a[i, j];
       }

		 
       // metod, zapolnjajushhij matricu kak edinichnuju
       public void LoadIdenty()
       {
           for (int i = 0; i < 3; i++)
               for (int j = 0; j < 3; j++)
                   if (i == j) m_a[i, j] = 1; else m_a[i, j] = 0;
       }

       // Opredelitel' matricy 3x3
       public Double Det()
       {
           // This is the rule of Sarrus. Each term matches the standard expansion, written with
           // row and column order varied.
           Double det = 0;
           det += m_a[0, 0] * m_a[1, 1] * m_a[2, 2];
           det += m_a[1, 0] * m_a[0, 2] * m_a[2, 1];
           det += m_a[0, 1] * m_a[1, 2] * m_a[2, 0];
           det -= m_a[0, 2] * m_a[1, 1] * m_a[2, 0];
           det -= m_a[0, 0] * m_a[1, 2] * m_a[2, 1];
           det -= m_a[0, 1] * m_a[2, 2] * m_a[1, 0];

           return det;
       }
		 #endregion
   }

   public class LinearSolver
   {
		#region Methods
       /*!\fn LinearSolver::Solve2x2(MyMatrix2x2 A, MyVector B)
       * \brief Reshenie sistemy 2x2 metodom Kramera. Pri vyrozhdennoj matrice vozvrashhaet nulevoj vektor
       */
       public static MyVector Solve2x2(MyMatrix2x2 A, MyVector B)
       {
           Double det = A.Det;
           // As in Invert, a determinant below 0.001 in absolute value counts as singular, and the
           // method returns (0, 0) without signalling failure.
           if (System.Math.Abs(det) < 0.001) return new MyVector(0, 0);

           MyMatrix2x2 T1 = new MyMatrix2x2(B.A1, A.A12,
                                            B.A2, A.A22);

           Double det1 = T1.Det;

           MyMatrix2x2 T2 = new MyMatrix2x2(A.A11, B.A1,
                                            A.A21, B.A2);

           Double det2 = T2.Det;

           MyVector X = new MyVector(det1 / det, det2 / det);

           return X;
       }

       /*!\fn LinearSolver::Solve2x2(Double A11, Double A12, Double A21, Double A22, Double B1, Double B2)
         * Reshenie sistemy 2x2, zadannoj koefficientami
         */
       public static MyVector Solve2x2(Double A11, Double A12, Double A21, Double A22, Double B1, Double B2)
       {
           MyMatrix2x2 A = new MyMatrix2x2(A11, A12,
                                          A21, A22);
           MyVector B = new MyVector(B1, B2);
           return Solve2x2(A, B);
       }

       /*!\fn LinearSolver::Solve3x3
        * Reshenie sistemy 3x3 metodom Kramera. Pri vyrozhdennoj matrice vozvrashhaet nulevoj vektor
        * */
       public static MyVector3D Solve3x3(MyMatrix3x3 matrix, MyVector3D vector)
       {
           Double det = matrix.Det();
           // The singularity threshold is an absolute 0.001 on the determinant, so a
           // well-conditioned system with small coefficients is also reported as a zero vector.
           // Callers cannot tell that result from a true zero solution.
           if (System.Math.Abs(det) < 0.001) 
               return new MyVector3D(0, 0, 0);

           // Cramer's rule replaces one column per copy. The copies keep the input matrix
           // unchanged.
           MyMatrix3x3 T1 = new MyMatrix3x3(matrix);
           MyMatrix3x3 T2 = new MyMatrix3x3(matrix);
           MyMatrix3x3 T3 = new MyMatrix3x3(matrix);

           T1.A11 = vector.X;
           T1.A21 = vector.Y;
           T1.A31 = vector.Z;

           T2.A12 = vector.X;
           T2.A22 = vector.Y;
           T2.A32 = vector.Z;

           T3.A13 = vector.X;
           T3.A23 = vector.Y;
           T3.A33 = vector.Z;

           Double d1 = T1.Det();
           Double d2 = T2.Det();
           Double d3 = T3.Det();

           Double x1 = d1 / det;
           Double x2 = d2 / det;
           Double x3 = d3 / det;

           return new MyVector3D(x1, x2, x3);
       }
		 #endregion
   }
	
   // Klass, posvjashhennyj razlichnym approksimacijam
   public class AproximationEx
   {
		#region Private Fields
       // Massivy uzlov
       private Double[] m_X = null;
       private Double[] m_Y = null;
       #endregion
		
		#region Private Methods
       private Double L(int j, Double X)
       {
           Double X_j = m_X[j];
           Double Res = 1;
           int n = m_X.Length;
           for (int i = 0; i < n; i++)
           {
               if(i == j) continue;
               // This basis product divides by X_j - m_X[i], so two equal nodes produce Infinity
               // or NaN. Lagrang does not check for duplicate nodes.
               Res *= (X - m_X[i]) / (X_j - m_X[i]);
           }
           return Res;
       }
		 #endregion
		
		#region Public Methods
       // ustanovka massivov uzlov
/*!\fn AproximationEx::SetLagrangControlPoints
 * \desc Zadaet uzly dlja postroenija polinoma Lagranzha 
 */
       public void SetLagrangControlPoints(Double[] X, Double[] Y)
       {
           // The caller's arrays are stored by reference, so later changes to them, including the
           // in-place sort done by Spline2, change this polynomial.
           m_X = X;
           m_Y = Y;
       }

       // Polinom Lagranzha
       public Double Lagrang(Double X)
       {
           if (m_X == null || m_Y == null) return 0;
           if (m_X.Length != m_Y.Length) return 0;

           int n = m_X.Length;

           if (n == 0) return 0;

           // Odin uzel - konstanta
           if(n == 1) return m_Y[0];

           Double v = 0;

           for (int i = 0; i < n; i++)
               v += m_Y[i] * L(i, X);

           return v;
       }

       /// <summary>
       /// Linejnyj trend metodom naimen'shih kvadratov
       /// </summary>
       /// <param name="X">Argumenty</param>
       /// <param name="Y">Znachenija</param>
       /// <returns>Massiv koefficientov - naklon [0], svobodnyj chlen [1]</returns>
       public static Double[] LinearTrend(Double[] X, Double[] Y)
       {
           if (X == null || Y == null) return null;
           if (X.Length != Y.Length) return null;
           int n = X.Length;
           if (n == 0) return null;

           Double[] A = new Double[2];
           // A single point gives a horizontal line through it, because the 2x2 system would be
           // singular.
           if (n == 1) { A[0] = 0; A[1] = Y[0]; return A; }

           Double a = 0;
           Double b = 0;
           Double c = 0;
           Double d = 0;
           Double e = 0;
           Double f = 0;

           for (int i = 0; i < n; i++)
           {
               a += X[i] * X[i];
               b += X[i];
               e += X[i] * Y[i];
               f += Y[i];
           }

           c = b;
           d = n;

           // normal'naja sistema 2x2
           MyVector B = LinearSolver.Solve2x2(a, b, c, d, e, f);

           A[0] = B.A1;
           A[1] = B.A2;

           return A;
       }

       // Giperbolicheskij trend: koefficient pri 1 / (X - A)
       public static Double HyperbolicTrend(Double[] X, Double[] Y, Double A)
       {
           // Invalid input returns 1, not null or 0, so callers cannot tell a failure from a real
           // coefficient of 1.
           if (X == null || Y == null) return 1;
           if (X.Length != Y.Length) return 1;
           int n = X.Length;
           if (n == 0) return 1;

           Double PowerSum = 0;
           Double SumY = 0;

           for (int i = 0; i < n; i++)
           {
               PowerSum += 1 / (X[i] - A);
               SumY += Y[i];
           }

           // This is the mean-matching coefficient k = |sum Y / sum 1/(X - A)|. For example, X =
           // {2, 3}, A = 1 and Y = {3, 1.5} give 4.5 / 1.5 = 3. An X equal to A makes the sum
           // infinite and the result 0.
           Double Res = System.Math.Abs(SumY / PowerSum);

           return Res;
       }

       // Eksponencial'naja approksimacija Y = A * exp(B / (X - C))
       // C - asimptota, A i B - iskomye koefficienty
       public static void ExpApproximate(Double[] X, Double[] Y, Double C, out Double A, out Double B)
       {
           Double xi = 0, yi = 0;
           Double SumXi = 0, SumYi = 0, SumXiXi = 0, SumXiYi = 0;

           int n = X.Length;
           // A null X throws here, because unlike the other methods this one has no null check.
           if (n < 1) { A = B = 1; return; }

           // For a single node, B is fixed at 1 and A is scaled so that the curve passes through
           // (X[0], Y[0]). This happens before the asymptote check, so X[0] <= C is not rejected
           // here.
           if (n == 1) { A = Y[0] / System.Math.Exp(1 / (X[0] - C)); B = 1; return; }

           // vse uzly dolzhny lezhat' pravee asimptoty
           for (int i = 0; i < n; i++)
               if (X[i] <= C) { A = B = 1; return; }

           for (int i = 0; i < n; i++)
           {
               xi = 1 / (X[i] - C);
               yi = System.Math.Log(Y[i]);

               SumXi += xi;
               SumXiXi += xi * xi;

               SumYi += yi;
               SumXiYi += xi * yi;
           }

           // These are the least-squares formulas for ln Y = ln A + B*x with x = 1/(X - C), so
           // every Y must be positive for Log to give a finite value. A zero denominator, for
           // example when all X are equal, yields Infinity or NaN.
           A = System.Math.Exp((SumXiXi * SumYi - SumXiYi * SumXi) / (SumXiXi * n - SumXi * SumXi));
           B = (SumXiYi * n - SumXi * SumYi) / (SumXiXi * n - SumXi * SumXi);
       }

       #region Spline2
       /// <summary>
       /// Kvadratichnaja splajn-interpoljacija. Massivy uzlov sortirujutsja na meste
       /// </summary>
       /// <param name="X">Argumenty uzlov</param>
       /// <param name="Y">Znachenija v uzlah</param>
       /// <param name="Xo">Tochka, v kotoroj vychisljaetsja znachenie</param>
       /// <returns>Znachenie splajna v tochke Xo</returns>
       public static Double Spline2(Double[] X, Double[] Y, Double Xo)
       {
           if (X == null || Y == null) return 0;
           if (X.Length != Y.Length) return 0;
           if (X.Length == 0) return 0;
           if (X.Length == 1) return Y[0];

           int n = X.Length;

           // sovpadajushhie uzly nedopustimy
           for (int i = 0; i < n; i++)
               for (int j = i + 1; j < n; j++)
                   if (X[i] == X[j]) return 0;

           // sortirovka uzlov po vozrastaniju
           for (int i = 0; i < n; i++)
               for (int j = i + 1; j < n; j++)
               {
                   if (X[i] > X[j])
                   {
                       Double Tmp = 0;
                       Tmp = X[i];
                       X[i] = X[j];
                       X[j] = Tmp;
                       Tmp = Y[i];
                       Y[i] = Y[j];
                       Y[j] = Tmp;
                   }
               }

           // Dva uzla - linejnaja interpoljacija
           if (n == 2)
           {
               if (Xo <= X[0]) return Y[0];
               if (Xo >= X[1]) return Y[1];
               // For example, nodes (1, 2) and (3, 6) with Xo = 2 give (2-1)/(3-1)*(6-2)+2 = 4.
               // Points outside the two nodes are clamped to the end values rather than
               // extrapolated.
               return (Xo - X[0]) / (X[1] - X[0]) * (Y[1] - Y[0]) + Y[0];
           }

           // koefficienty parabol na otrezkah
           Double[] A; Double[] B; Double[] C;
           Double s, k, y, z;

           A = new Double[n - 1];
           B = new Double[n - 1];
           C = new Double[n - 1];

           z = 0;
           bool Flag = false;

           // Each later parabola is solved from the 3x3 system built below, whose second row makes
           // its slope at X[j] equal the slope 2*A[j-1]*X[j] + B[j-1] of the previous parabola, so
           // each segment depends on the one before it. The loop stops at the segment holding Xo,
           // and segments to the right of it are never computed.
           for (int j = 0; j < n - 1; j++)
           {
               // pervyj otrezok
               if (j == 0)
               {
                   // The leading coefficient of the first parabola is fixed at 0.1 because a
                   // parabola has three unknowns and only two nodes pin down this first segment.
                   // Changing this value reshapes every later segment through the slope chain.
                   A[0] = 0.1;

                   // This is the 2x2 system B*x + C = y - A*x^2 at X[0] and X[1]. Its determinant
                   // is X[0] - X[1], so nodes closer than 0.001 make Solve2x2 return a zero
                   // vector, which gives B = C = 0.
                   MyVector V = LinearSolver.Solve2x2(new MyMatrix2x2(X[0], 1, X[1], 1), new MyVector(Y[0] - A[0] * X[0] * X[0], Y[1] - A[0] * X[1] * X[1]));

                   B[0] = V.A1;
                   C[0] = V.A2;

                   // A point at or left of X[1], including any point left of the whole grid, is
                   // evaluated on the first parabola. Later segments test X[j] < Xo, so a node
                   // value belongs to the segment on its left.
                   if (Xo <= X[1])
                   {
                       Flag = true;
                       z = ((A[j] * Xo + B[j]) * Xo + C[j]);
                       break;
                   }

                   continue;
               }

               MyMatrix3x3 Matrix3 = new MyMatrix3x3();
               Matrix3.A11 = X[j] * X[j];
               Matrix3.A12 = X[j];
               Matrix3.A13 = 1;

               Matrix3.A21 = 2 * X[j];
               Matrix3.A22 = 1;
               Matrix3.A23 = 0;

               Matrix3.A31 = X[j + 1] * X[j + 1];
               Matrix3.A32 = X[j + 1];
               Matrix3.A33 = 1;

               s = Y[j];
               k = 2 * A[j - 1] * X[j] + B[j - 1];
               y = Y[j + 1];

               MyVector3D ABC = LinearSolver.Solve3x3(Matrix3, new MyVector3D(s, k, y));

               A[j] = ABC.X;
               B[j] = ABC.Y;
               C[j] = ABC.Z;

               if (X[j] < Xo && Xo <= X[j + 1])
               {
                   Flag = true;
                   z = ((A[j] * Xo + B[j]) * Xo + C[j]);
                   break;
               }
           }

           // tochka pravee poslednego uzla - poslednjaja parabola
           if (!Flag) z = ((A[n - 2] * Xo + B[n - 2]) * Xo + C[n - 2]);

           return z;
       }
       #endregion
       #endregion
   }
}
