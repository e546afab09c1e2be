/*
 * Runs one of a set of independent LINQ demonstrations, picked by name at startup, against LINQ to
 * SQL contexts, an Entity Framework context, or in-memory ranges and arrays. Main turns the first
 * command-line argument into a call to a static parameterless method of Program, and falls back to
 * QueryBehavior. Each demo builds its own context, so nothing is shared between runs. Many set the
 * context's Log so the generated SQL can be compared. Paired methods run the same query two ways
 * and print either the results or the elapsed seconds.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using Practice;
using DeepDiveIntoLinqFeatures.Ecommerce;

namespace DeepDiveIntoLinqFeatures
{
    class Program
    {

        public static void ObjectComparisonInWhereClause()
        {
            NorthWindDataContext db;
           
            db = new NorthWindDataContext();
            // Assigning Log makes the context write each SQL command it sends to the console.
            db.Log = Console.Out;
            
            // Single throws unless exactly one category row matches the name.
            var cat= db.Categories.Single(c=>c.CategoryName == "Beverages");
            // Comparing the Category association to an entity is translated into a comparison of
            // key columns, so the related category object is never loaded for each product.
            var products = db.Products.Where(p => p.Category == cat);
            Console.WriteLine("Translation with primary key");
           // The query is deferred; ToList forces it to run so its SQL appears in the log, and the
           // list itself is discarded.
           products.ToList();

        }

        public static void JoiningUseObjectReferences()
        {
            NorthWindDataContext db = new NorthWindDataContext();
            db.Log = Console.Out; 
            // The keys are whole entities, which LINQ to SQL matches by primary key. GroupJoin
            // keeps customers with no orders, so each customer appears once; one with no orders
            // gets an empty group and TotalOrders 0.
            var result = db.Customers.GroupJoin(db.Orders, cus => cus, order => order.Customer,
                (cus, g) => new { cus.CustomerID, TotalOrders = g.Count() });
            foreach(var r in result)
            {
                Console.WriteLine("ID:{0} TotalOrders:{1}", r.CustomerID,r.TotalOrders);
                
            }        
            
        }


        public static void ApplyingWhereBeforeJoinClause()
        {


            var from = DateTime.Now;
            // In LINQ to Objects, Join builds a lookup from the inner sequence (y, 50,000 values)
            // and streams the outer one, so all 500,000,000 values of x pass through the join in
            // the first timing.
            var x = Enumerable.Range(1, 500000000);
            var y = Enumerable.Range(1, 50000);
            // Here every x value is hashed and probed against the lookup before any filtering.
            // Only 1..50,000 match, and all of those pass the n1 <= 500000 test, so the result has
            // 50,000 items.
            var result1 = x.Join(y, n1 => n1, n2 => n2, (n1, n2) => new { n1, n2 }).Where(c => c.n1 <= 500000).Select(c => c.n1);
            result1.ToList();
            Console.WriteLine("Where applied after join " + DateTime.Now.Subtract(from).TotalSeconds);

            from = DateTime.Now;
            x = Enumerable.Range(1, 500000000);
            y = Enumerable.Range(1, 50000);
            // Where still walks all of x, but only the 500,000 values that pass reach the join's
            // probe. The output is the same 50,000 values as result1, so only the timing differs.
            var result2 = x.Where(n1 => n1 <= 500000).Join(y, n1 => n1, n2 => n2, (n1, n2) => n1);
            result2.ToList();
            Console.WriteLine("Where applied before join " + DateTime.Now.Subtract(from).TotalSeconds);
        }

        public static void ApplyingAggregatesToEmptyCollection()
        {
            
            // The DataLoadOptions below apply only to this context; db1 further down is created
            // without them.
            NorthWindDataContext db = new NorthWindDataContext();

            var dlo = new DataLoadOptions();
            // Chaining Employee.Orders and Order.OrderDetails makes ToList fetch the whole graph,
            // so the in-memory Sum reads collections that are already loaded.
            dlo.LoadWith<Employee>(e => e.Orders);
            dlo.LoadWith<Order>(o => o.OrderDetails);

            db.LoadOptions = dlo;



            Console.WriteLine("Aggregates applied using linq to objects");
            var emps = db.Employees.ToList();
                emps.Select(emp =>
                        new
                            {
                                Name = emp.FirstName,
                                TotalSales = emp.Orders.SelectMany(o => o.OrderDetails).Sum(od => od.UnitPrice*od.Quantity)
                            })
                            .ToList()
                            .ForEach(er => Console.WriteLine("Name:{0} Sales:{1}", er.Name, er.TotalSales));

            Console.WriteLine("\r\nAggregates applied using linq to sql");
            NorthWindDataContext db1 = new NorthWindDataContext();

            // This projection is translated into SQL, where SUM over no rows yields NULL. The cast
            // to decimal? lets such an employee come back with a null total rather than failing
            // during materialization.
            db1.Employees
                .Select(emp => 
                    new
                        {
                            Name=emp.FirstName, 
                            TotalSales=(decimal?)emp.Orders.SelectMany(o => o.OrderDetails).Sum(od => od.UnitPrice*od.Quantity)
                        })
                        .ToList()
                        .ForEach(er => Console.WriteLine("Name:{0} Sales:{1}", er.Name, er.TotalSales));
        }

        public static void DelayLoadingProperties()
        {
            var db = new NorthWindDataContext();
            db.Log = new DebuggerWriter();
            db.Log = Console.Out;
            Console.WriteLine("Picture column not included in the orignal query");
            // The logged SELECT shows which Category columns the mapping reads at first. Nothing
            // here reads Picture afterwards, so no second query is issued for it.
            var cat = db.Categories.Single(c => c.CategoryName == "Beverages");
        }

        public static void EagerLoadingLazyLoadedProperties()
        {
            var db = new NorthWindDataContext();
            db.Log = new DebuggerWriter();
            db.Log = Console.Out;
            var dlop = new DataLoadOptions();
            // LoadWith on Picture asks for that column in the same query that loads the category,
            // in place of a separate fetch on first access.
            dlop.LoadWith<Category>(c => c.Picture);
            db.LoadOptions = dlop;

            Console.WriteLine("Eager Loading Lazy loaded properties");
            var cat = db.Categories.Single(c => c.CategoryName == "Beverages");
            
        }
        public static void EagerLoadingWithTableValuedFunction()
        {
            var db = new NorthWindDataContext();
            var dlop = new DataLoadOptions();
            dlop.LoadWith<Category>(c => c.Products);
            db.LoadOptions = dlop;
            Console.WriteLine("Same Category repeated twice");
            // The load options are set before calling the context's BvgAndSeaFood method, and each
            // element it returns is printed by CategoryName.
            var cats = db.BvgAndSeaFood();
            foreach (var category in cats)
            {
                Console.WriteLine(category.CategoryName);
            }
                
        }

        public static void EagerLoadingWithFunctionJoinedBackToTable()
        {
            var db = new NorthWindDataContext();
            var dlop = new DataLoadOptions();
            dlop.LoadWith<Category>(c => c.Products);
            db.LoadOptions = dlop;

            var bvgAndSeaFood = db.BvgAndSeaFood();
            var cats = db.Categories;
            // The result selector keeps cat, so the loop gets Category entities from the
            // Categories table matched on CategoryID. The LoadWith on Products is set on those
            // table entities.
            var q = bvgAndSeaFood.Join(cats, bvgsea=>bvgsea.CategoryID, cat => cat.CategoryID,(bvgsea,cat)=>cat);
            foreach (var category in q)
            {
                Console.WriteLine(category.CategoryName);
            }

        }

        public static void FastJoin()
        {
            var from = DateTime.Now;
            // The variable named small holds 5,000,000 values and big holds 500. Join hashes its
            // second sequence, so only 500 values go into the lookup here.
            var small = Enumerable.Range(1, 5000000);
            var big = Enumerable.Range(1, 500);
            var joined = small.Join(big, n1 => n1, n2 => n2, (n1, n2) => n1);
            joined.ToList();
            var to =DateTime.Now;
            Console.WriteLine("Time taken to execute the query " + to.Subtract(from).TotalSeconds);
                
        }

        public static void SlowJoin()
        {
            var from = DateTime.Now;
            var small = Enumerable.Range(1, 5000000);
            var big = Enumerable.Range(1, 500);
            // With the sequences swapped, Join builds its lookup over all 5,000,000 values of
            // small and probes it with only 500. The 500 results match FastJoin; only the time
            // spent differs.
            var joined = big.Join(small,  n2 =>n2, n1=>n1, (n2,n1) => n1);
            joined.ToList();
            var to = DateTime.Now;
            Console.WriteLine("Time taken to execute the query " + to.Subtract(from).TotalSeconds);
        }

        public static void QueryingUsingSingleAndFirst()
        {
            var db = new NorthWindDataContext();
            db.Log = new DebuggerWriter();
            // With default object tracking, the context returns the instance it already holds for
            // a key it has seen. Repeated queries for the same row therefore give the same object,
            // even though each query still runs.
            var c1 = db.Customers.Single(c => c.CustomerID == "ALFKI");
            var c2 = db.Customers.Single(c => c.CustomerID == "ALFKI");
            var c3 = db.Customers.First(c => c.CustomerID == "ALFKI");
            var c4 = db.Customers.Single(c => c.ContactName == "Maria Anders");
            // The == operator compares references here. It prints True only if all four queries,
            // including the one by ContactName, resolve to the same tracked row.
            var b = ((c1 == c2) && (c1 == c3) && (c1 == c4));
            Console.WriteLine("All objects match? " + b.ToString());
                
        }


        public static void OrderingLazyLoadedChildColsInMemory()
        {
            var db = new NorthWindDataContext();
            db.Log = new DebuggerWriter();
            var cust = db.Customers.Single(c=>c.CustomerID=="ALFKI");
            // Orders is loaded on first access with no ordering; OrderBy then sorts the loaded
            // list in memory.
            foreach(var o in cust.Orders.OrderBy(o=>o.ShipCity))
            {
                Console.WriteLine(o.ShipCity);
            }
                
        }

        public static void OrderingLazyLoadedChildColsInDatabase()
        {
            var db = new NorthWindDataContext();
            db.Log = new DebuggerWriter();
            var opts = new DataLoadOptions();
            // AssociateWith attaches the ordering to the query that loads Customer.Orders, so the
            // rows arrive already sorted from the database.
            opts.AssociateWith<Customer>(c => c.Orders.OrderBy(o => o.ShipCity));
            db.LoadOptions = opts;
            var cust = db.Customers.Single(c => c.CustomerID == "ALFKI");
            foreach (var o in cust.Orders)
            {
                Console.WriteLine(o.ShipCity);
            }
        }

        public static void OrderingLazyLoadedChildCollectionsUsingEF()
        {
            var ctx = new NorthwindEFModel.NorthwindEFEntities();
            var cust = ctx.Customers.First(c => c.CustomerID == "ALFKI");
            // CreateSourceQuery returns a query for the related orders, so OrderBy is composed
            // into what is sent to the database, not applied to a loaded collection.
            foreach (var o in cust.Orders.CreateSourceQuery().OrderBy(o => o.ShipCity))
            {
                Console.WriteLine(o.ShipCity);
            }
        }
        public static void NonDefaultConstructor()
        {

            var db = new NorthWindDataContext();
            var categories = db.Categories;
            
            // Joining on p.Category equals cat and p.Supplier equals sup compares entities, which
            // the provider turns into key comparisons.
            var result = from p in db.Products
                         join cat in categories
                         on p.Category equals cat
                         join sup in db.Suppliers
                         on p.Supplier equals sup
                         select new ProductSummary(cat.CategoryID,sup.SupplierID)
                         {
                             ProdName = p.ProductName,
                             CatName=cat.CategoryName,
                             CompanyName=sup.CompanyName,
                            
                         };



            // This where composes onto the projection, so it must be translated into SQL together
            // with it. CategoryId is not set in the object initializer, only passed as a
            // constructor argument.
            var query = from ps in result
                        where ps.CategoryId == 1
                        select ps;

            foreach(var r in query)
            {
                Console.WriteLine(r.ProdName);
            }
        }

        public static void AsEnumerableHint()
        {
            var db = new NorthWindDataContext();
            var categories = db.Categories;

            var result = from p in db.Products
                         join cat in categories
                         on p.Category equals cat
                         join sup in db.Suppliers
                         on p.Supplier equals sup
                         select new ProductSummary(cat.CategoryID, sup.SupplierID)
                         {
                             ProdName = p.ProductName,
                             CatName = cat.CategoryName,
                             CompanyName = sup.CompanyName,

                         };

            // AsEnumerable moves the filter to memory, so it no longer needs translation; the query
            // runs unfiltered and the filter applies as the rows are enumerated.
            foreach (var r in result.AsEnumerable().Where(p => p.CategoryId == 1))
            {
                Console.WriteLine(r.ProdName);
            }
        }

        public static void DefaultConstructor()
        {
            var db = new NorthWindDataContext();
            db.Log = new DebuggerWriter();
            db.Log = Console.Out;
            var products = db.Products;
            var categories = db.Categories;
            var rs = from p in products
                     join cat in categories
                     on p.Category equals cat
                     join sup in db.Suppliers
                     on p.Supplier equals sup
                     select new ProductSummary
                       {
                           // Because CategoryId is a member binding of the initializer, the
                           // provider can map the later filter on it back to cat.CategoryID in
                           // SQL.
                           CategoryId = cat.CategoryID,
                           SupplierId = sup.SupplierID,
                           ProdName = p.ProductName,
                           CatName = cat.CategoryName,
                           CompanyName = sup.CompanyName,
                       };

           var result = rs.Where(p=>p.CategoryId==1);
            
            // ToList runs the combined query so that its SQL, including the filter, is written to
            // the log.
            result.ToList();
        }

        public static void EagerLoadingOnSelfRefrencingTable()
        {
            var db = new EcommerceLQDataContext();

            var ltspec = new DataLoadOptions();
            // LoadWith on a self-referencing association makes a cycle in the load graph, which
            // LINQ to SQL refuses: this line throws, so no categories are loaded.
            ltspec.LoadWith<DeepDiveIntoLinqFeatures.Ecommerce.Category>(c => c.Categories);
            db.LoadOptions = ltspec;
            // A null Parent selects the top-level categories only.
            var categories =db.Categories.Where(c => c.Parent == null);
            foreach(var c in categories)
            {
                Console.WriteLine("Category:{0} totalsubcategories:{1}", c.CategoryName,c.Categories.Count());
            }
        }

        public static void ManuallyLoadingRecursiveQueries()
        {
            var db =new EcommerceLQDataContext();

            var categories = db.Categories.Where(c => c.Parent == null);
            // The nesting fixes the depth that is fetched. Each root carries children,
            // grandchildren and great-grandchildren by name, and anything below cat3 is never
            // queried.
            var data =categories.Select(cat0=>new {
                                   Name=cat0.CategoryName, 
                                   SubCats=cat0.Categories.Select(cat1=>new
                                                                  {
                                                                    Name=cat1.CategoryName,
                                                                    SubCats=cat1.Categories.Select(cat2=>
                                                                    new 
                                                                    {
                                                                        Name=cat2.CategoryName,
                                                                        SubCats=cat2.Categories.Select(cat3=>
                                                                        new 
                                                                        {
                                                                            cat3.CategoryName
                                                                        })
                                                                    })
                                                                  })
            });

            foreach (var p in data)
            {
                Console.WriteLine(p.Name);
                Console.WriteLine("\tSubCats");
                foreach (var sc1 in p.SubCats)
                {
                    Console.WriteLine("\t"+sc1.Name);
                    Console.WriteLine("\t\tSubCats");
                    foreach (var sc2 in sc1.SubCats)
                    {
                        Console.WriteLine("\t\t"+sc2.Name);
                    }
                }
            }
        }

        public static void EagerloadingselfrefinEF()
        {
            var ctx = new EcommerceModel.EcommerceEf();
            // The include path names the children and their children, matching the two nested loop
            // levels below.
            var cats =ctx.Categories.Include("Categories.Categories").Where(c => c.Parent == null);
            foreach (var cat in cats)
            {
                Console.WriteLine(cat.CategoryName);
                Console.WriteLine("\tSubCats");
                foreach (var sc1 in cat.Categories)
                {
                    Console.WriteLine("\t" + sc1.CategoryName);
                    Console.WriteLine("\t\tSubCats");
                    foreach (var sc2 in sc1.Categories)
                    {
                        Console.WriteLine("\t\t" + sc2.CategoryName);
                    }
                }
            }
            
        }

        public static void ComposingLinqQueryInsideaLoop()
        {
            var db = new NorthWindDataContext();

            string[] cities = new string[] {"London","Paris"};

            // Each array element is a distinct Cust instance. Two customers share each city, so
            // Take(1) picks the first of the pair.
            Cust[] custs = new Cust[]{
                                        new Cust{CustomerID = "1",City= "London"},
                                        new Cust{CustomerID = "2",City= "London"},
                                        new Cust{CustomerID = "3",City= "Paris"},
                                        new Cust{CustomerID = "4",City= "Paris"}
            };

            // Start from an empty sequence so every iteration can Union onto it without a special
            // first case.
            var results = Enumerable.Empty<Cust>();
            string city;
            for (int i = 0; i < cities.Length; i++)
            {
                city = cities[i];
                // The lambda captures city, which is declared outside the loop, so every Where
                // shares one variable. The queries run only in the foreach below, when city is
                // already "Paris". Both branches then yield customer 3, the same element twice,
                // which Union returns once.
                results=results.Union(custs.Where(c=>c.City==city).Take(1));
            }

            
            foreach (var cust in results)
            {
                Console.WriteLine("CustID:{0} City:{1} ",cust.CustomerID,cust.City);
            }
        }

        public static void LinqQueryWithNoSideEffects()
        {

            var db = new NorthWindDataContext();

            string[] cities = new string[] { "London", "Paris" };

            Cust[] custs = new Cust[]{
                                        new Cust{CustomerID = "1",City= "London"},
                                        new Cust{CustomerID = "2",City= "London"},
                                        new Cust{CustomerID = "3",City= "Paris"},
                                        new Cust{CustomerID = "4",City= "Paris"}
            };

            var results = Enumerable.Empty<Cust>();
            foreach (var city in cities)
            {
                 // Copying into _city gives each iteration its own captured variable. The deferred
                 // filters then keep "London" and "Paris" and produce customers 1 and 3.
                 var _city = city;
                 results = results.Union(custs.Where(c => c.City == _city).Take(1));
            }


            foreach (var cust in results)
            {
                Console.WriteLine("CustID:{0} City:{1} ", cust.CustomerID, cust.City);
            }
        }

        public static void QueryBehavior()
        {
            var db = new NorthWindDataContext();
            db.Log = new DebuggerWriter();
           // The counts and sum are part of the projection, so the provider translates them into a
           // single SQL statement and only the scalar results come back.
           var q = from c in db.Customers
                    where c.CustomerID == "ALFKI"
                    select new
                               {
                                   c.CustomerID,
                                   TotalOrders = c.Orders.Count(),
                                   AmountSpent = c.Orders.SelectMany(o=>o.OrderDetails).Sum(o=>o.UnitPrice*o.Quantity)
                               };
            // Single runs the query and throws unless exactly one row matches.
            var q1 = q.Single();
            string headlineText = "CustomerID:{0} TotalOrders:{1} AmountSpent {2}";
            Console.WriteLine(headlineText,q1.CustomerID,q1.TotalOrders,q1.AmountSpent);
            
            

            var c4 = db.Customers.Single(c => c.CustomerID == "ALFKI");
            // Here the customer entity is loaded first. Orders is loaded on first access, and each
            // order's OrderDetails loads as SelectMany reaches it, so the same totals cost several
            // queries and are computed in memory.
            Console.WriteLine(headlineText,c4.CustomerID,c4.Orders.Count(),c4.Orders.SelectMany(o=>o.OrderDetails).Sum(o=>o.UnitPrice*o.Quantity));
        }
        /// <summary>
        /// CreateDelegate binds to the static method of Program with the given name. It throws if
        /// no method with that name can be bound to a parameterless void delegate. With no
        /// arguments, QueryBehavior runs.
        /// </summary>
        static void Main(string[] args)
        {
            ((Action)Delegate.CreateDelegate(typeof(Action), typeof(Program), args.Length > 0 ? args[0] : "QueryBehavior"))();
        }
    }
}
