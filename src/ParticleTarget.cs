/*
 * Each frame pulls every live particle of the attached particle system toward a named scene
 * object, reading particles into a reusable buffer, moving them and writing them back.
 */
using UnityEngine;

public class ParticleTarget : MonoBehaviour {
	public GameObject particleTarget;
	public ParticleSystem p_system;
	public ParticleSystem.Particle[] p_particles;


	// Use this for initialization
	void Start () {
		particleTarget = GameObject.Find ("Level/Canvas/Panel/Panel/ParticleTarget");
		InitializeIfNeeded();
	}
	
	// Update is called once per frame
	void Update () {
		InitializeIfNeeded ();

		int numParticlesAlive = p_system.GetParticles(p_particles);
		for (int i=0; i < numParticlesAlive; i++) {
			// Each frame closes a fraction of the remaining gap, about 3/60 = 0.05 at 60 fps, so
			// particles ease in.
			p_particles[i].position = Vector3.Lerp (p_particles[i].position, particleTarget.transform.position, Time.deltaTime*3);
		}
		
		p_system.SetParticles(p_particles,numParticlesAlive);

	}
	private void InitializeIfNeeded()
	{
		if (p_system == null)
		{
			p_system = GetComponent<ParticleSystem>();
		}
		
		// Regrows the buffer when maxParticles exceeds it, so GetParticles is not cut short.
		if (p_particles == null || p_particles.Length < p_system.maxParticles)
		{
			p_particles = new ParticleSystem.Particle[p_system.maxParticles];
		}
	}

}
